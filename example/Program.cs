// Plays the engine's part: builds the two scenes and plays one frame per input line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Reads one input line per frame and prints the resulting status line; it stops at end of
	/// input or once Application.Quit has set quitCalled, which is checked before the next line is
	/// read.
	/// </summary>
	public static void Main () {
		Setup();
		string line;
		while (!Application.quitCalled && (line = Console.ReadLine()) != null) {
			Console.WriteLine(Play(line));
		}
	}

	public static void Setup () {
		// Invariant culture makes float.Parse and the F1 formatting in Play use a dot as the
		// decimal mark.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		Player.levelNames = new string[] { "MenuScene", "GameScene" };
		Player.levelBuilds = new Action[] { Menu, Game };
		// LoadLevel only queues index 0, so the menu is built by the first Player.Frame, which is
		// the first Play call; levelNames and levelBuilds are matched by index.
		Application.LoadLevel(0);
	}

	public static string Play (string line) {
		List<Touch> touches = new List<Touch>();
		// Tilt lasts one frame, because it is reset to zero before each line is parsed.
		Input.acceleration = Vector3.zero;
		// Each word is either tilt=value or x,y,Phase; for example 715,50,Began becomes a Began
		// touch at (715, 50), and the phase must name a TouchPhase member.
		foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
			string[] parts = word.Split(',', '=');
			if (parts[0] == "tilt") {
				Input.acceleration.x = float.Parse(parts[1]);
			}
			else {
				touches.Add(new Touch { position = new Vector3(float.Parse(parts[0]), float.Parse(parts[1]), 0), phase = Enum.Parse<TouchPhase>(parts[2]) });
			}
		}
		Player.Frame(touches.ToArray());
		// Takes the first active object tagged Car in scene order, which skips the inactive car
		// prefabs.
		GameObject car = GameObject.FindGameObjectWithTag("Car");
		// Missing components print as empty; accelG is blank in the menu because the menu cars
		// have no PlayerTracksController.
		return Application.loadedLevelName + " car=" + car.name + " " + car.transform.position
			+ " heading=" + car.transform.localRotation.eulerAngles.y.ToString("F1") + " accelG=" + car.GetComponent<PlayerTracksController>()?.accelG
			+ " steer=" + car.GetComponent<Direction>().enabled + " cam=" + Find<Camera>().gameObject.name + " text=" + Find<GUIText>()?.text
			+ " enemies=" + string.Join(",", GameObject.FindGameObjectsWithTag("Enemy").Select(g => g.name))
			+ " wheel=" + Find<CarBasic>()?.wheels[0].localRotation.eulerAngles.x
			+ " ChoseCarInt=" + PlayerPrefs.GetInt("ChoseCarInt") + " ChosenCar=" + PlayerPrefs.GetString("ChosenCar");
	}

	/// <summary>
	/// Returns the T of the first active object in creation order, so cam names whichever camera
	/// object is active and was made first.
	/// </summary>
	static T Find<T> () where T : Component => GameObject.scene.Where(g => g.activeSelf).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);

	static GameObject Button (string name, float x, float y, float width, float height) {
		GameObject button = new GameObject(name);
		button.AddComponent<GUITexture>().pixelInset = new Rect(x, y, width, height);
		return button;
	}

	// Prefabs are inactive.
	static GameObject[] Cars (bool drivable) {
		GameObject[] cars = new GameObject[4];
		for (int i = 0; i < cars.Length; i++) {
			GameObject car = cars[i] = new GameObject("Car" + (i + 1));
			car.tag = "Car";
			car.AddComponent<Direction>();
			if (drivable) {
				car.AddComponent<Rigidbody>();
				car.AddComponent<PlayerTracksController>();
				car.AddComponent<FlipBack>();
				car.AddComponent<EnemyDetect>();
			}
			else {
				// Menu cars get only a radius-2 collider, the one shape Physics.Raycast tests, so
				// a touch mapped through Camera.ScreenPointToRay can hit them.
				car.AddComponent<SphereCollider>().radius = 2;
			}
			// Inactive prefabs are skipped by tag lookups and by Player.Frame, so none of their
			// behaviours run.
			car.SetActive(false);
		}
		return cars;
	}

	static void Menu () {
		new GameObject("MenuCamera").AddComponent<Camera>().tag = "MainCamera";
		GameObject options = new GameObject("Options");
		options.AddComponent<OnTouchDown>();
		options.AddComponent<SelectCar>().carList = Cars(false);
		options.AddComponent<DisableScript>();
		// The Start inset spans x 650 to 780 and y 20 to 80, so a touch at (715, 50) passes
		// GUITexture.HitTest.
		StartGame start = Button("Start", 650, 20, 130, 60).AddComponent<StartGame>();
		start.textGui = new GameObject("Loading").AddComponent<GUIText>();
		start.optionObject = options;
		start.button1 = new Texture2D();
		start.button2 = new Texture2D();
		Button("Quit", 650, 400, 130, 60).AddComponent<CloseScript>();
		new GameObject("Keep").AddComponent<DontUnload>();
	}

	static void Game () {
		new GameObject("Spawner").AddComponent<SelectCar>().carList = Cars(true);
		GameObject gas = Button("Gas", 680, 20, 100, 120);
		gas.AddComponent<GasScript>().gasPedal = gas.GetComponent<GUITexture>();
		GameObject brake = Button("Brake", 560, 20, 100, 120);
		brake.AddComponent<BrakeScript>().brakePedal = brake.GetComponent<GUITexture>();
		ChangeCam view = Button("View", 690, 400, 90, 60).AddComponent<ChangeCam>();
		view.goMainCam = new GameObject("MainCamera");
		view.goMainCam.AddComponent<Camera>().tag = "MainCamera";
		view.goCabinCam = new GameObject("CabinCamera");
		view.goCabinCam.AddComponent<Camera>();
		// The cabin camera starts inactive, so Find reports MainCamera until the active states of
		// the two cameras change.
		view.goCabinCam.SetActive(false);
		Button("Menu", 20, 400, 90, 60).AddComponent<ResetScript>();
		// The trucks differ only in z, and the Enemy tag puts them in the status line's enemies
		// list while they are active.
		Truck("NearTruck", 1540);
		Truck("FarTruck", 1700);
	}

	static void Truck (string name, float z) {
		GameObject truck = new GameObject(name);
		truck.tag = "Enemy";
		truck.transform.position = new Vector3(2280, 190, z);
		CarBasic body = truck.AddComponent<CarBasic>();
		body.wheels = new Transform[6];
		for (int i = 0; i < 6; i++) {
			body.wheels[i] = new GameObject("Wheel").transform;
		}
	}
}
