// Stand-in for the tracked-vehicle asset's controller: each step the car moves along its heading by accelG.
using System;
using UnityEngine;

public class PlayerTracksController : MonoBehaviour {
	public float accelG;
	public float speed = 10.0f;

	void FixedUpdate () {
		float step = accelG * speed * Time.deltaTime;
		double yaw = transform.localRotation.eulerAngles.y * Math.PI / 180;
		transform.position = transform.position + new Vector3((float)Math.Sin(yaw) * step, 0, (float)Math.Cos(yaw) * step);
	}
}
