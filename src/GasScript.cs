/*
 * Drives the tagged car's accelG from touches on the gas pedal: 1 while pressed, 0 on release.
 */
using UnityEngine;

public class GasScript : MonoBehaviour {

	public GUITexture gasPedal;
	PlayerTracksController car;

	void LateUpdate () {
		// The car is looked up again every frame, so a newly spawned car is found.
		car = GameObject.FindGameObjectWithTag ("Car").GetComponent<PlayerTracksController>();
	}
	
	void FixedUpdate () {
		foreach (Touch touch in Input.touches)
		{
			if (gasPedal.HitTest (touch.position) && touch.phase != TouchPhase.Ended)
			{	
				car.accelG = 1;
			}
			else if(gasPedal.HitTest(touch.position) && touch.phase == TouchPhase.Ended)
			{
				car.accelG = 0;
			}
		}
	}
}
