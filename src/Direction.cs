using UnityEngine;

public class Direction : MonoBehaviour {
	public float turnRate = 90.0f;

	// Each step the heading turns by the phone's sideways tilt.
	void FixedUpdate () {
		transform.Rotate (0, Input.acceleration.x * turnRate * Time.deltaTime, 0);
	}
}
