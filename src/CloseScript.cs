using UnityEngine;

public class CloseScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		foreach (Touch touch in Input.touches)
		{
			// Quits on any touch over this texture except one that is lifting off.
			if (guiTexture.HitTest (touch.position) && touch.phase != TouchPhase.Ended)
			{
				Application.Quit();
			}
		}
			    
		
	}
}
