/*
 * Draws a Restart button that stops the rigidbody, levels the object upright while keeping its
 * heading, and lifts it one unit.
 */
using UnityEngine;

public class FlipBack : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown("r")) {
		}
	}
	
	void OnGUI () {
		if(GUI.Button(new Rect(10, 100, 100, 75), "Restart")){
		rigidbody.velocity = Vector3.zero;
		
			Vector3 euler = transform.localRotation.eulerAngles;
			euler.x = 0;
			// Mathf.Repeat keeps the heading within 0 to 360; for example, 358 plus axis 1 times 5
			// gives 363, which wraps to 3.
			euler.y = Mathf.Repeat (euler.y + Input.GetAxis("Horizontal") * 5, 360);
			euler.z = 0;
			
			transform.localRotation = Quaternion.Euler (euler);
			transform.localPosition = transform.localPosition + Vector3.up;
		}
	}
}
