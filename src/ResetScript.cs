/*
 * Touch-driven reset button: it shows button2 and loads scene index 0 while pressed, and shows
 * button1 again when a touch ends over it.
 */
using UnityEngine;

public class ResetScript : MonoBehaviour {
	public Texture2D button1;
	
	public Texture2D button2;
	// Use this for initialization
	void Start () {
		// Starts in the unpressed look.
		guiTexture.texture = button1;
	}
	
	// Update is called once per frame
	void Update () {
		foreach (Touch touch in Input.touches)
		{
			if (guiTexture.HitTest (touch.position) && touch.phase != TouchPhase.Ended)
			{
				guiTexture.texture = button2;
				
				Application.LoadLevel(0);
				
			}
			else if((guiTexture.HitTest (touch.position) && touch.phase == TouchPhase.Ended))
			{
				guiTexture.texture = button1;
			}
				
			
		}
	}
}
