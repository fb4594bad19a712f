/*
 * Lets a touch on the brake pedal texture brake the car: it sets the tagged car's accelG to -1
 * while held and to 0 when released.
 */
using UnityEngine;

public class BrakeScript : MonoBehaviour {
	public GUITexture brakePedal;
	PlayerTracksController car;

	void LateUpdate (){
		// The car is looked up by its "Car" tag again every frame.
		car = GameObject.FindGameObjectWithTag("Car").GetComponent<PlayerTracksController>();
	}


	void  FixedUpdate (){
		foreach (Touch touch in    Input.touches) {
			if(brakePedal.HitTest(touch.position) && touch.phase != TouchPhase.Ended){
				car.accelG = -1.0f;
			}
			else if(brakePedal.HitTest(touch.position) && touch.phase == TouchPhase.Ended){
				car.accelG = 0.0f;
			}
		}
	}
}
