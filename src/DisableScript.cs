using UnityEngine;

public class DisableScript : MonoBehaviour {
	GameObject car;

	void OnDisable()
	{
		car.GetComponent<Direction>().enabled = true;
	}
	// Update is called once per frame
	void Update () {
		// Looked up every frame, so OnDisable re-enables the most recently found car.
		car = GameObject.FindGameObjectWithTag ("Car");
		car.GetComponent<Direction>().enabled = false;
	
	}
}
