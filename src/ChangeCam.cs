/*
 * Switches between the main and cabin camera objects each time a touch begins on this object's GUI
 * texture, using two flags to track which camera is active.
 */
using UnityEngine;

public class ChangeCam : MonoBehaviour {
     bool mainCam;
    bool cabinCam;
	public GameObject goMainCam;
	public GameObject goCabinCam;

    void  Start (){
        mainCam = true;
        cabinCam = false;
    }
    
    void  Update (){
		foreach (Touch touch in    Input.touches) {
			// Only a touch's Began phase counts, so holding a finger down does not flip the camera
			// every frame.
			if(mainCam && guiTexture.HitTest(touch.position) && touch.phase != TouchPhase.Ended &&
				touch.phase == TouchPhase.Began){
                goMainCam.SetActive(false);
                goCabinCam.SetActive(true);
                mainCam = false;
                cabinCam = true;
                // Returning here keeps the cabin check below from switching straight back for the
                // same touch.
                return;
            }
            if (cabinCam && guiTexture.HitTest(touch.position) && touch.phase != TouchPhase.Ended
                && touch.phase == TouchPhase.Began)
            {
                mainCam = true;
                cabinCam = false;
                goMainCam.SetActive(true);
                goCabinCam.SetActive(false);
                return;
            }
		}
	}
}
