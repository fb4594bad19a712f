/*
 * Start-screen button: a touch swaps to the pressed texture, hides optionObject, shows a status
 * text and loads scene index 1; a touch ending over it restores button1.
 */
using UnityEngine;

public class StartGame : MonoBehaviour {
	public GUIText textGui;
	public Texture2D button1;
	
	public Texture2D button2;
	public GameObject optionObject;
	
	// Use this for initialization
	void Start () {
		optionObject.SetActive(true);
		// Clears the label so it stays empty until the button is pressed.
		textGui.text = string.Empty;
		guiTexture.texture = button1;
	
	}
	
	// Update is called once per frame
	void Update () {
		
		foreach (Touch touch in Input.touches)
		{
			if (guiTexture.HitTest (touch.position) && touch.phase != TouchPhase.Ended)
			{
				guiTexture.texture = button2;
				optionObject.SetActive(false);
				textGui.text = "Yükleniyor...";
				Application.LoadLevel(1);
				
			}
			else if((guiTexture.HitTest (touch.position) && touch.phase == TouchPhase.Ended))
			{
				guiTexture.texture = button1;
			}
				
			
		}
               
	   
        
	}
	
}
