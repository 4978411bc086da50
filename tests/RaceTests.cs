/*
 * Plays the race scenes, mostly FreeMode, and checks what happens during a ride: bike choice,
 * camera, coins, checkpoints, timer, pause menu, traffic, the AI rider and bike parts. Each test
 * starts a scene with its first Play, and later calls pass no scene, so they continue it with its
 * state. Preferences saved before the scene starts decide the bike shown and the scores printed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.Vehicles.Car;
using Xunit;

public class RaceTests : GameTest
{
	public RaceTests()
	{
		// Race scenes show Bike1 unless a test saves another Vehicle before starting the scene.
		PlayerPrefs.SetInt("Vehicle", 1);
	}

	/// <summary>
	/// Builds one enter line per coin from first to last inclusive; Enter(2, 10) gives nine lines,
	/// Coin2 to Coin10.
	/// </summary>
	static string Enter(int first, int last)
	{
		return string.Concat(Enumerable.Range(first, last - first + 1).Select(i => "enter Coin" + i + "\n"));
	}

	[Fact]
	public void RaceShowsTheSavedBikeAndTheCameraAndSunFollowIt()
	{
		PlayerPrefs.SetInt("Vehicle", 3);
		Play("wait 0.1\nmove Bike3 100 0 100\nwait 0.1", "FreeMode");
		Assert.False(Obj("Bike1").activeSelf);
		Assert.True(Obj("Bike3").activeSelf);
		Assert.Same(Obj("Bike3").transform, Get<SmoothFollowCSharp>("Camera").target);
		// With the bike moved to (100, 0, 100), the camera sits 5 above it and 7 back along z, and
		// the sun 50 above it.
		Assert.Equal("(100, 5, 93)", Obj("Camera").transform.position.ToString());
		Assert.Equal("(100, 50, 100)", Obj("Sun").transform.position.ToString());
	}

	[Fact]
	public void CameraSwipeOrbitsRaisesAndZoomsWithinClamps()
	{
		// Before the swipe panel is switched on, a drag leaves the orbit value at 0.
		Play("touch 10 0", "FreeMode");
		var follow = Get<SmoothFollowCSharp>("Camera");
		Assert.Equal(0, follow.value);
		Play("click HUD EnableDisable\ntouch 10 -100");
		Assert.True(Obj("SwipePanel").activeSelf);
		Assert.Equal(2, follow.value, 3);
		Assert.Equal(3, follow.height, 3);
		// A drag of -1000 in y holds height at its floor of 1, pinch -150 gives distance 6.95, and
		// a pinch of 3000 stops at 7.
		Play("touch 0 -1000\npinch -150");
		Assert.Equal(1, follow.height);
		Assert.Equal(6.95f, follow.distance, 3);
		Play("pinch 3000");
		Assert.Equal(7, follow.distance);
		// With the panel off again, the drag is ignored and the value stays at 2.
		Play("click HUD EnableDisable\ntouch 10 0");
		Assert.Equal(2, follow.value, 3);
	}

	[Fact]
	public void CoinsAreTakenOnceAndComeBackWhenAllAreTakenFarAway()
	{
		PlayerPrefs.SetInt("TotalCoins", 99);
		// Entering the same coin twice adds one, so 99 becomes 100, shown padded to four digits.
		Play("enter Coin1\nenter Coin1", "FreeMode");
		Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal("0100", Get<Text>("CoinsText").text);
		Play(Enter(2, 10) + "wait 3");
		Assert.Equal(109, PlayerPrefs.GetInt("TotalCoins"));
		Assert.False(Obj("Coin1").activeSelf || Obj("Coin10").activeSelf);
		// After all ten are taken, moving the bike 200 along z brings them back; a fresh pickup
		// then adds one, 109 to 110.
		Play("move Bike1 0 0 200\nwait 1.1");
		Assert.True(Obj("Coin1").activeSelf && Obj("Coin10").activeSelf);
		Assert.Equal("(0, 0, 22)", Obj("Coin1").transform.position.ToString());
		Play("move Bike1 0 0 0\nenter Coin1");
		Assert.Equal(110, PlayerPrefs.GetInt("TotalCoins"));
	}

	[Fact]
	public void CheckPointsInOrderCompleteTheLevelAndUnlockTheNext()
	{
		// Only the first checkpoint is active at the start, so entering the second prints an error
		// and counts nothing.
		Assert.Contains("no active object CheckPoint2", Play("enter CheckPoint2", "CheckPoint1"));
		Play("enter CheckPoint1\nwait 1");
		Assert.Equal(5, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal("0005", Get<Text>("CheckPointText").text);
		Assert.Equal("2", Get<Text>("CheckPointCount").text);
		Assert.True(Obj("CheckPoint2").activeSelf);
		// Each checkpoint adds 5 coins, 15 over three; the completed panel is still hidden 0.9 s
		// after the last and shown with an ad by 1.9 s.
		Play("enter CheckPoint2\nwait 1\nenter CheckPoint3\nwait 0.9");
		Assert.False(Obj("Completed").activeSelf);
		Assert.Contains("ad: admob interstitial", Play("wait 1"));
		Assert.True(Obj("Completed").activeSelf);
		Assert.Equal("15", Get<Text>("Completed/Score").text);
		Assert.Equal(1, PlayerPrefs.GetInt("cp2"));
		Assert.Equal(1, PlayerPrefs.GetInt("levelNumber"));
		Assert.Equal(1, PlayerPrefs.GetInt("unlockedLevels"));
		Assert.Contains("scene CheckPoint2", Play("click Completed OnNext"));
	}

	[Fact]
	public void TimedRaceFailsAtZeroUnlessTenCoinsAreTakenFirst()
	{
		// The timer reads 00:59 after 1.1 s and 00:00 at 60.1 s, and the level fails only a second
		// later.
		Play("wait 1.1", "TimeMode1");
		Assert.Equal("00:59", Get<Text>("Timer").text);
		Assert.True(Get<Animator>("CoinsPanel").bools["Move"]);
		Play("wait 59");
		Assert.Equal("00:00", Get<Text>("Timer").text);
		Assert.False(Obj("Failed").activeSelf);
		Play("wait 1");
		Assert.True(Obj("Failed").activeSelf);

		// After a restart, ten coins taken within 1.1 s complete the timed level and save cp2.
		Play("click GameUI OnRestartClick\n" + Enter(1, 10) + "wait 1.1");
		Assert.Equal("0001", Get<Text>("CoinsText").text);
		Assert.True(Obj("Completed").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("cp2"));
		Assert.Contains("scene TimeMode2", Play("click GameUI OnNextClick"));
	}

	[Fact]
	public void PauseResumeRestartAndMenu()
	{
		PlayerPrefs.SetInt("TotalCoins", 7);
		// Pausing stops time and audio and shows the saved total; resuming undoes both, and
		// restart or menu from pause also puts time back to 1.
		Assert.Contains("ad: chartboost", Play("click GameUI OnPauseClick", "FreeMode"));
		Assert.True(Obj("Paused").activeSelf);
		Assert.False(Obj("GamePlay").activeSelf);
		Assert.Equal("7", Get<Text>("Paused/Score").text);
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		Play("click GameUI OnResumeClick");
		Assert.False(Obj("Paused").activeSelf);
		Assert.True(Obj("GamePlay").activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.Contains("scene FreeMode", Play("click GameUI OnPauseClick\nclick GameUI OnRestartClick"));
		Assert.False(Obj("Paused").activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("scene UIMainMenu", Play("click GameUI OnPauseClick\nclick GameUI OnMenuClick"));
		Assert.False(GamePlayValues.isGamePaused);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void ControlAndMusicButtons()
	{
		string[] controls = { "Buttons", "Steering", "Accelerometer" };
		Play("click GameUI OnPauseClick", "FreeMode");
		// Each click sets only its own flag and disables only its own button; StartsWith lets
		// Button match the Buttons object.
		foreach (var chosen in new[] { "Button", "Steering", "Accelerometer" })
		{
			Play("click GameUI On" + chosen + "ControlClick");
			Assert.Equal(chosen == "Button", GamePlayValues.isButtonsConrtol);
			Assert.Equal(chosen == "Steering", GamePlayValues.isSteeringConrtol);
			Assert.Equal(chosen == "Accelerometer", GamePlayValues.isAccelerometerConrtol);
			foreach (var control in controls)
				Assert.Equal(!control.StartsWith(chosen), Get<Button>(control).interactable);
		}
		// The music button toggles the flag and swaps the sprite between MusicOff and MusicOn.
		Play("click GameUI OnMusicOnClick");
		Assert.False(GamePlayValues.isMusicOn);
		Assert.Equal("MusicOff", Get<Button>("On").image.overrideSprite.name);
		Play("click GameUI OnMusicOnClick");
		Assert.Equal("MusicOn", Get<Button>("On").image.overrideSprite.name);
	}

	[Fact]
	public void TrafficSlowsDownCrashesTheRiderAndItsLightCycles()
	{
		PlayerPrefs.SetInt("Vehicle", 2);
		Play("wait 1.1", "FreeMode");
		// After 1.1 s the traffic runs at a speed between 1 and 9.9.
		Assert.InRange(Get<hoMove>("Traffic").speed, 1, 9.9f);
		var trafficLight = Get<Renderer>("TrafficLight").material;
		Assert.Equal(Color.red, trafficLight.color);
		// The light steps red, green, yellow, red, once a second.
		Play("wait 1");
		Assert.Equal(Color.green, trafficLight.color);
		Play("wait 1");
		Assert.Equal(Color.yellow, trafficLight.color);
		Play("wait 1");
		Assert.Equal(Color.red, trafficLight.color);

		PlayerPrefs.SetInt("TotalCoins", 3);
		// Hitting traffic crashes the rider, shows an ad and fails the level with the saved total.
		Assert.Contains("ad: chartboost", Play("hit Traffic"));
		Assert.True(Get<Animator>("Bike2/Player").bools["Crashed"]);
		Assert.True(Obj("Failed").activeSelf);
		Assert.Equal("3", Get<Text>("Failed/Score").text);
	}

	[Fact]
	public void AIRiderFollowsTheWaypointsAndGoesBackAfterACollision()
	{
		Play("wait 0.1", "FreeMode");
		var ai = Get<CarAIControl>("AIBike");
		var wp = Get<WP>("AIBike");
		Assert.Equal("Waypoint1", ai.target.name);
		// Five steps of 10 along z take the target from Waypoint1 to Waypoint6.
		for (int i = 1; i <= 5; i++)
			Play("move AIBike 3 0 " + 10 * i + "\nwait 0.1");
		Assert.Equal("Waypoint6", ai.target.name);
		Assert.Equal(6, wp.i);
		// After a hit, car and AI stay off between 7.9 and 8.1 s, and wp.i goes back five, from 6
		// to 1.
		Play("hit AIBike\nwait 7.9");
		Assert.False(ai.enabled || Get<CarController>("AIBike").enabled);
		Play("wait 0.2");
		Assert.True(ai.enabled && Get<CarController>("AIBike").enabled);
		Assert.Equal(1, wp.i);
		Assert.Equal("Waypoint2", ai.target.name);
		// Below the first waypoint it wraps to five before the last.
		Play("hit AIBike\nwait 8.1");
		Assert.Equal("Waypoint3", ai.target.name);
		// It drives on to the last waypoint before it turns back to the first.
		for (int i = 3; i <= 7; i++)
			Play("move AIBike 3 0 " + 10 * i + "\nwait 0.1");
		Assert.Equal("Waypoint8", ai.target.name);
		// Passing the last waypoint, Waypoint8, turns the target back to Waypoint1.
		Play("move AIBike 3 0 80\nwait 0.1");
		Assert.Equal("Waypoint1", ai.target.name);
	}

	[Fact]
	public void MudguardAndSuspensionFollowTheWheelSkidTrailGoesOverlayIsFaded()
	{
		Play("wait 0.1\nmove Bike1/WheelModel 1 2 3", "FreeMode");
		// Steering is set between frames so the next frame shows the mudguard copying both it and
		// the wheel position.
		Get<CarController>("Bike1").CurrentSteerAngle = 30;
		Play("wait 0.1");
		Assert.Equal("(1, 2, 3)", Obj("Bike1/Mudguard").transform.position.ToString());
		Assert.Equal(30, Obj("Bike1/Mudguard").transform.eulerAngles.y, 3);
		Assert.Equal("(0, 0.1, 0)", Obj("Bike1/Suspension").transform.localPosition.ToString());
		// The fade overlay holds 0.6 alpha, and the skid trail is destroyed within another second.
		Assert.Equal(0.6f, Get<CanvasRenderer>("Fade").alpha);
		Assert.NotNull(Obj("SkidTrail"));
		Play("wait 1");
		Assert.Null(Obj("SkidTrail"));
	}
}
