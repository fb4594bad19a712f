using UnityEngine;

public class DontUnload : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Keeps this object alive across scene loads so menu objects persist.
		DontDestroyOnLoad (transform.gameObject);
	}
	
	// Use this for initialization
	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
