using UnityEngine;

public class CarBasic : MonoBehaviour
{

    // Wheel objects
    public Transform[] wheels;

    /// <summary>
    /// Needs six wheels assigned or this throws each step; turns 500 degrees per second, 10 per
    /// 0.02 s step.
    /// </summary>
    private void FixedUpdate()
    {
        // Simply rotate the wheels, to simulate the forward movement effect
        wheels[0].Rotate(500 * Time.deltaTime, 0, 0);
        wheels[1].Rotate(500 * Time.deltaTime, 0, 0);
        wheels[2].Rotate(500 * Time.deltaTime, 0, 0);
        wheels[3].Rotate(500 * Time.deltaTime, 0, 0);
        wheels[4].Rotate(500 * Time.deltaTime, 0, 0);
        wheels[5].Rotate(500 * Time.deltaTime, 0, 0);
    }

}
