/*
 * Lets the menu scene cycle through cars from carList, saving the shown car's index in
 * preferences; any other scene spawns that saved car at a fixed point.
 */
using UnityEngine;

public class SelectCar : MonoBehaviour {

	public GameObject[] carList = new GameObject[4];
	public GameObject activeCar;
	int counter = 0;
	bool menuScene = false;
		// Use this for initialization
	void Start () {
		if(Application.loadedLevelName == "MenuScene")
		{
			menuScene = true;
			ChangeCar();
		}
		
		
		else 
		{
			
			Instantiate (carList[PlayerPrefs.GetInt("ChoseCarInt")], new Vector3(2280,190,1474),Quaternion.identity);
			
		}
		
	}
	
	void OnGUI () {
		
		if(menuScene)
		{
			if(GUI.Button(new Rect(Screen.width - (Screen.width -10), Screen.height - (Screen.height -100), 100, 75), "Araç Değiştir")){
				ChangeCar();
			}
			if(GUI.Button(new Rect(Screen.width - (Screen.width -10), Screen.height - (Screen.height -175), 100, 75), "Geri")){
				Application.LoadLevel(0);
			}
		}
	}
	void ChangeCar(){
		// Saves counter before advancing it, so the stored index matches the car now shown.
		PlayerPrefs.SetInt ("ChoseCarInt",counter);
		PlayerPrefs.Save();

		Destroy(activeCar);
		activeCar = carList[counter];
		activeCar = Instantiate(activeCar,Vector3.zero, Quaternion.identity) as GameObject;
		counter++;
		// With four cars, counter runs 0, 1, 2, 3 and then wraps to 0.
		if(counter>= carList.Length)
		{
			counter = 0;
		}
	}
}
