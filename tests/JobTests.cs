/*
 * Drives the program through Program.Play and checks the status lines it returns along with the
 * engine's static state. Each test first replays the menu, and game tests then touch Start at
 * (715, 50) and play one more empty frame to reach GameScene. GameObject.scene, PlayerPrefs and
 * the Application fields are static, so values carry from one test into the next; Setup only
 * queues level 0 again, and the next frame drops every object without keep.
 */
using UnityEngine;
using Xunit;

// The engine's state is static, so all jobs are played in this one class.
public class JobTests {
	static string Menu () {
		Program.Setup();
		return Program.Play("");
	}

	static string Game () {
		Menu();
		Program.Play("715,50,Began");
		return Program.Play("");
	}

	[Fact]
	public void StartGameShowsLoadingHidesOptionsAndSpawnsTheSavedCar () {
		Menu();
		// GUI.Button flips y against the 480-pixel screen, so this lifted touch is tested at (60,
		// 140) in GUI space.
		Program.Play("60,340,Ended");
		Assert.Contains("text=Yükleniyor...", Program.Play("715,50,Began"));
		Assert.Contains(GameObject.scene, g => g.name == "Options" && !g.activeSelf);
		Assert.StartsWith("GameScene car=Car2(Clone) (2280.0, 190.0, 1474.0)", Program.Play(""));
	}

	[Fact]
	public void ChangingCarWrapsAfterTheFourthAndGeriReloadsTheMenu () {
		Menu();
		foreach (int shown in new int[] { 2, 3, 4, 1, 2 }) {
			Assert.Matches("car=Car" + shown + @"\(Clone\).* ChoseCarInt=" + (shown - 1), Program.Play("60,340,Ended"));
		}
		Program.Play("60,260,Ended");
		Assert.Contains("car=Car1(Clone)", Program.Play(""));
	}

	[Fact]
	public void TouchingTheShownCarSavesItsName () {
		Menu();
		Assert.EndsWith("ChosenCar=Car1(Clone)", Program.Play("400,240,Began"));
	}

	[Fact]
	public void PedalsSetAccelGAndTheCarMoves () {
		Game();
		// With accelG 1 the tracks stub moves 1 × 10 × 0.02 = 0.2 units along z per frame at
		// heading 0, taking the car from 1474 to 1474.2.
		Assert.Contains("1474.2) heading=0.0 accelG=1", Program.Play("730,80,Began"));
		Assert.Contains("accelG=1", Program.Play("300,80,Ended"));
		Assert.Contains("accelG=0", Program.Play("730,80,Ended"));
		Assert.Contains("1474.2) heading=0.0 accelG=-1", Program.Play("610,80,Began"));
	}

	[Fact]
	public void EachNewTouchOnTheViewButtonSwapsCameras () {
		Game();
		Assert.Contains("cam=CabinCamera", Program.Play("735,430,Began"));
		Assert.Contains("cam=CabinCamera", Program.Play("735,430,Stationary"));
		Assert.Contains("cam=MainCamera", Program.Play("735,430,Began"));
	}

	[Fact]
	public void MenuButtonLoadsTheMenu () {
		Game();
		Program.Play("65,430,Began");
		Assert.StartsWith("MenuScene", Program.Play(""));
	}

	[Fact]
	public void QuitButtonQuitsOnATouchThatIsNotLifting () {
		Menu();
		// quitCalled is reset because earlier tests may have set it.
		Application.quitCalled = false;
		Program.Play("715,430,Ended");
		Assert.False(Application.quitCalled);
		Program.Play("715,430,Began");
		Assert.True(Application.quitCalled);
	}

	[Fact]
	public void RestartSetsTheCarUprightKeepingItsYaw () {
		Game();
		Rigidbody car = GameObject.FindGameObjectWithTag("Car").GetComponent<Rigidbody>();
		car.velocity = Vector3.up;
		car.transform.localRotation = Quaternion.Euler(new Vector3(30, 45, 200));
		Program.Play("60,340,Ended");
		Assert.Equal(Vector3.zero, car.velocity);
		Assert.Equal(new Vector3(0, 45, 0), car.transform.localRotation.eulerAngles);
		Assert.Equal(191, car.transform.position.y);
	}

	[Fact]
	public void OnlyEnemiesWithin100UnitsShow () {
		// The car spawns at z 1474, which puts NearTruck 66 units away and FarTruck 226; after the
		// car moves to z 1650 the distances are 110 and 50.
		Assert.Contains("enemies=NearTruck ", Game());
		GameObject.FindGameObjectWithTag("Car").transform.position = new Vector3(2280, 190, 1650);
		Assert.Contains("enemies=FarTruck ", Program.Play(""));
	}

	[Fact]
	public void TiltSteersOnlyWhileTheOptionsAreHidden () {
		Menu();
		Assert.Contains("heading=0.0 accelG= steer=False", Program.Play("tilt=1"));
		Assert.Contains("steer=True", Program.Play("715,50,Began"));
		Program.Play("");
		// Direction turns by 1 × 90 × 0.02 = 1.8 degrees per FixedUpdate at tilt 1.
		Assert.Contains("heading=1.8", Program.Play("tilt=1"));
	}

	[Fact]
	public void DontUnloadObjectSurvivesLoadingTheGame () {
		Game();
		Assert.Contains(GameObject.scene, g => g.name == "Keep");
	}

	[Fact]
	public void EnemyWheelsTurnTenDegreesAFrame () {
		Assert.Contains("wheel=10 ", Game());
		Assert.Contains("wheel=20 ", Program.Play(""));
	}
}
