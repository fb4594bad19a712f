/*
 * Saves the name of the object that a new touch's camera ray hits as the ChosenCar preference.
 */
using UnityEngine;

public class OnTouchDown : MonoBehaviour {

	void Update() {
		RaycastHit hit = new RaycastHit();
		
		for (int i = 0; i < Input.touchCount; i++) {
			// Only Began touches count, so holding a touch doesn't save again.
			if (Input.GetTouch(i).phase.Equals(TouchPhase.Began)) {
				// Construct a ray from the current touch coordinates
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				if (Physics.Raycast(ray, out hit)) {

					PlayerPrefs.SetString ("ChosenCar",hit.transform.gameObject.name);

				}
			}
		}
	}
}
