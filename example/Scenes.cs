/*
 * Maps each scene name to a builder that creates that scene's objects, parented and named as the
 * commands find them, and attaches the game's scripts with their references already set.
 * Engine.Load runs a builder while its building flag is on and only afterwards wakes the objects,
 * so no Awake or OnEnable runs on a half-built scene. The menus each get their own builder. The
 * level pickers share Levels. Free ride and the five checkpoint and five timed levels share Race,
 * which varies its parts by mode and level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.Vehicles.Car;

/// <summary>
/// Builds the objects of each scene that the scripts load, in place of Unity's scene files.
/// </summary>
static class Scenes
{
	public static Dictionary<string, Action> All()
	{
		var scenes = new Dictionary<string, Action>
		{
			["UISplashScreen"] = () => Obj("Splash").AddComponent<UISplashScreen>(),
			["UIMainMenu"] = MainMenu,
			["UIBikeSelection"] = BikeSelection,
			["UIModeSelection"] = ModeSelection,
			["UILevelSelection"] = () => Levels(new UILevelSelection(), false),
			["CheckPointSelection"] = () => Levels(new UICheckPointSelection(), true),
			["TimeSelection"] = () => Levels(new UITimeModeSelection(), true),
			["UITimePointSelection"] = () => Levels(new UITimePointSelection(), false),
			["FreeMode"] = () => Race("", 0),
		};
		for (int n = 1; n <= 5; n++)
		{
			// A copy per pass is needed because the lambdas capture the for variable itself:
			// without it every builder would see its value after the loop, 6, and build level 6.
			int level = n;
			scenes["CheckPoint" + level] = () => Race("CheckPoint", level);
			scenes["TimeMode" + level] = () => Race("TimeMode", level);
		}
		return scenes;
	}

	/// <summary>
	/// The RectTransform is added before the parent is set, because it replaces the Transform and
	/// would not carry over a parent already given; x, y and z are local to the parent.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0, float z = 0, bool rect = false)
	{
		var g = new GameObject(name);
		if (rect)
			g.AddComponent<RectTransform>();
		if (parent)
			g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		// Deactivating here only records the flag, since Refresh does nothing while the scene is
		// being built.
		g.SetActive(active);
		return g;
	}

	static void MainMenu()
	{
		var menu = Obj("Menu");
		menu.AddComponent(new UIMainMenu { gamePanel = Obj("GamePanel"), exitPanel = Obj("ExitPanel", active: false) });
	}

	static Transform[] Transforms(GameObject[] objects)
	{
		return objects.Select(g => g.transform).ToArray();
	}

	static void BikeSelection()
	{
		var showroom = Obj("Showroom");
		// Six showroom bikes at height 114, with only Bike1 shown at first.
		var bikes = Enumerable.Range(1, 6).Select(i => Obj("Bike" + i, active: i == 1, y: 114)).ToArray();
		var light = Obj("Light");
		var lockButton = Obj("LockButton", active: false);
		var price = Obj("Price");
		var label = Obj("Label", price);
		var icon = Obj("CoinIcon", label, rect: true);
		var unlocked = Obj("Unlocked", active: false);
		var unlockedCoins = Obj("UnlockedCoins", active: false);
		var totalCoins = Obj("TotalCoins");
		var bars = Obj("Bars");

		var audio = showroom.AddComponent<AudioSource>();
		var swipe = showroom.AddComponent(new UICameraSwipe { Vehicle = Transforms(bikes) });
		var selection = showroom.AddComponent(new UIVehicleSelection { Bikes = bikes, AS = audio, LockButton = lockButton });
		// Indexed by bike: Bike1 costs nothing and gets no LockedBikeScript, while Bike3 gets
		// RequiredCoins 800 and PPVB "Bike3".
		int[] requiredCoins = { 0, 300, 800, 1200, 1600, 2000 };
		for (int i = 0; i < 6; i++)
		{
			if (i > 0)
				bikes[i].AddComponent(new LockedBikeScript { RequiredCoins = requiredCoins[i], PPVB = "Bike" + (i + 1), Text1 = unlocked, Text2 = unlockedCoins });
			bikes[i].AddComponent(new AmbulanceRotation { SwipeScript = swipe, DLight = light, LockButton = lockButton });
		}
		var priceText = price.AddComponent<Text>();
		var required = price.AddComponent(new RequiredCoinsScript { CoinsText = priceText, Script = selection });
		lockButton.AddComponent<Animation>();
		lockButton.AddComponent(new LockButtonScript { Script1 = required });
		label.AddComponent<Text>();
		icon.AddComponent<Image>();
		icon.AddComponent(new CoinsImageScript { Script = required });
		foreach (var notice in new[] { unlocked, unlockedCoins })
		{
			notice.AddComponent<Text>();
			notice.AddComponent<Animator>();
		}
		totalCoins.AddComponent<Text>();
		totalCoins.AddComponent<StaticCoinsShow>();
		bars.AddComponent(new BarScale { Pick = Bar("Pick", bars), Brakes = Bar("Brakes", bars), Power = Bar("Power", bars), MyPick = .8f, MyBrake = .6f, MyPower = .7f });
	}

	/// <summary>
	/// A bar starts empty and grows in x.
	/// </summary>
	static RectTransform Bar(string name, GameObject bars)
	{
		var bar = Obj(name, bars, rect: true).transform;
		bar.localScale = new Vector3(0, 2, 1);
		// The cast holds because rect: true gave the object a RectTransform.
		return (RectTransform)bar;
	}

	static void ModeSelection()
	{
		var modes = Obj("Modes");
		var buttons = Obj("ModeButtons");
		foreach (var mode in new[] { "Free", "CheckPoints", "Timed" })
			Obj("Selected", Obj(mode, buttons), false);
		modes.AddComponent(new UIModeSelection { levelsSelection = buttons, loadingScreen = Obj("Loading", active: false) });
	}

	/// <summary>
	/// The level pickers share one layout; locks adds a CheckPointLevelLock to each level button.
	/// </summary>
	static void Levels(Component picker, bool locks)
	{
		var levels = Obj("Levels");
		var buttons = Obj("LevelButtons");
		for (int i = 1; i <= 5; i++)
		{
			var level = Obj("Level" + i, buttons);
			Obj("Lock", level);
			Obj("Selected", level, false);
			if (locks)
				level.AddComponent(new CheckPointLevelLock { LevelName = "cp" + i });
		}
		// dynamic lets one body set these fields on the different picker classes that share their
		// names; a picker lacking one fails only when this line runs.
		dynamic script = levels.AddComponent(picker);
		script.levelsSelection = buttons;
		script.totalLevels = 5;
		script.loadingScreen = Obj("Loading", active: false);
	}

	/// <summary>
	/// Free ride (mode ""), a checkpoint race or a timed race; levels 1 to 4 lead to the next one.
	/// </summary>
	static void Race(string mode, int level)
	{
		var background = Obj("Background");
		var bikes = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			// All six race bikes start inactive and tagged Bike; the enter and hit commands fail
			// until one of them is active, since they look for an active Bike-tagged object.
			var bike = bikes[i] = Obj("Bike" + (i + 1), active: false);
			bike.tag = "Bike";
			bike.AddComponent<Collider>();
			var car = bike.AddComponent<CarController>();
			var player = Obj("Player", bike);
			player.AddComponent<Animator>();
			player.AddComponent<BikeAnimation>();
			// One Wheel instance is shared: the Mudguard and Suspension below both get it.
			var wheel = new Wheel { car = car, wheelModel = Obj("WheelModel", bike).transform, suspensionSpringPos = .1f };
			Obj("Wheel", bike).AddComponent(wheel);
			Obj("Mudguard", bike).AddComponent(new Mudguard { wheel = wheel });
			Obj("Suspension", bike).AddComponent(new Suspension { wheel = wheel });
		}
		var vehicles = Transforms(bikes);
		background.AddComponent(new SelectedBikeController { Bikes = bikes });

		var camera = Obj("Camera", y: 5, z: -10);
		camera.AddComponent(new SmoothFollowCSharp { Vehicles = vehicles, target = vehicles[0] });
		var swipe = camera.AddComponent<CameraSwipe>();
		// The camera swipe starts disabled and is handed to SwipeEnableDisable on the HUD along
		// with its hidden panel.
		swipe.enabled = false;
		Obj("HUD").AddComponent(new SwipeEnableDisable { Swipe = swipe, Panel = Obj("SwipePanel", active: false) });
		Obj("Sun", y: 50).AddComponent(new TransformGetter { Vehicle1 = vehicles[0], Vehicle2 = vehicles[1], Vehicle3 = vehicles[2],
			Vehicle4 = vehicles[3], Vehicle5 = vehicles[4], Vehicle6 = vehicles[5] });

		// Two sprites named MusicOn and MusicOff are the music button's images.
		var ui = Obj("GameUI").AddComponent(new UINController { musicImages = new[] { new Sprite { name = "MusicOn" }, new Sprite { name = "MusicOff" } } });
		ui.gamePlay = Obj("GamePlay");
		var fade = Obj("Fade", ui.gamePlay);
		fade.AddComponent<CanvasRenderer>();
		fade.AddComponent<opacity>();
		ui.gamePaused = Obj("Paused", active: false);
		ui.pausedScoreText = Obj("Score", ui.gamePaused).AddComponent<Text>();
		foreach (var control in new[] { "Buttons", "Steering", "Accelerometer" })
			Obj(control, ui.gamePaused).AddComponent<Button>();
		var music = Obj("On", ui.gamePaused);
		music.AddComponent<Image>();
		music.AddComponent<Button>();
		ui.levelCompleted = Obj("Completed", active: false);
		ui.completedScoreText = Obj("Score", ui.levelCompleted).AddComponent<Text>();
		ui.levelFailed = Obj("Failed", active: false);
		ui.failedScoreText = Obj("Score", ui.levelFailed).AddComponent<Text>();
		// Only checkpoint and timed levels 1 to 4 get a next level: CheckPoint2 sets NextLevelName
		// "CheckPoint3" and NextLevelPlayerPrefs "cp3" and attaches both to the completed panel,
		// while level 5 and free ride leave them unset.
		if (mode != "" && level < 5)
		{
			ui.NextLevelName = mode + (level + 1);
			ui.NextLevelPlayerPrefs = "cp" + (level + 1);
			ui.levelCompleted.AddComponent(new PlayerPrefSettingForLevels { PlayerPrefName = ui.NextLevelPlayerPrefs });
			ui.levelCompleted.AddComponent(new NextLevelAssigner { LevelName = ui.NextLevelName });
		}

		bool timed = mode == "TimeMode";
		// In timed races CoinsText sits under a CoinsPanel that gets an Animator and the
		// CoinsTimeSelection link; otherwise it is a root object with only its Text.
		var coinsText = Obj("CoinsText", timed ? Obj("CoinsPanel") : null);
		coinsText.tag = "CoinsText";
		var remaining = coinsText.AddComponent<Text>();
		if (timed)
		{
			coinsText.transform.parent.gameObject.AddComponent<Animator>();
			coinsText.AddComponent(new CoinsController { a = 10, CoinsText = remaining });
		}
		var coins = Obj("Coins", z: 20);
		coins.AddComponent(new CoinsRespawning { targets = vehicles });
		for (int i = 1; i <= 10; i++)
		{
			// Coins is at z 20 and Coin i at local z 2i, so Coin3 lies at world z 26.
			var coin = Obj("Coin" + i, coins, z: 2 * i);
			coin.AddComponent<AudioSource>();
			coin.AddComponent<Animation>();
			coin.AddComponent(new CoinsCollection { Target = camera.transform });
		}

		var traffic = Obj("Traffic", x: 5, z: 30);
		traffic.AddComponent<Collider>();
		traffic.AddComponent(new hoMove { speed = 10 });
		traffic.AddComponent(new TrafficHandling { Stop = true });
		var trafficLight = Obj("TrafficLight");
		trafficLight.AddComponent<Renderer>();
		trafficLight.AddComponent<ColorHandling>();
		var ai = Obj("AIBike", x: 3);
		ai.AddComponent<Collider>();
		var aiCar = ai.AddComponent<CarController>();
		var aiControl = ai.AddComponent<CarAIControl>();
		var path = Obj("Path");
		for (int i = 1; i <= 8; i++)
			Obj("Waypoint" + i, path, x: 3, z: 10 * i);
		ai.AddComponent(new WP { Path = path, Car = ai, Script = aiControl, ControlScript = aiCar });
		var skidTrail = Obj("SkidTrail");
		skidTrail.AddComponent<Renderer>();
		skidTrail.AddComponent<SkidTrail>();

		if (mode == "CheckPoint")
		{
			var checkPoints = Obj("CheckPoints");
			// Three hidden checkpoints at z 40, 80 and 120, all sharing the count text; only the
			// last gets FailureChecking.
			var points = Enumerable.Range(1, 3).Select(i => Obj("CheckPoint" + i, checkPoints, false, z: 40 * i)).ToArray();
			var count = Obj("CheckPointCount").AddComponent<Text>();
			var earned = Obj("CheckPointText");
			earned.tag = "CheckPointText";
			earned.AddComponent<Text>();
			checkPoints.AddComponent(new CheckPointsOrderController { checkpointtext = count });
			checkPoints.AddComponent(new TotalCheckpoints { totalcheckpoints = 3 });
			foreach (var point in points)
				point.AddComponent(new CheckPointScript { CheckPoint = count });
			points[2].AddComponent<FailureChecking>();
		}
		if (timed)
		{
			var timerPanel = Obj("TimerPanel");
			timerPanel.AddComponent<Animator>();
			var timer = Obj("Timer", timerPanel);
			var clock = timer.AddComponent(new TimeController { minutes = 1, timeText = timer.AddComponent<Text>() });
			// GetComponent finds the CoinsController added above, which exists only in timed
			// races, the only case that reaches here.
			Obj("Goal").AddComponent(new CoinsTimeSelection { Script1 = clock, Script2 = coinsText.GetComponent<CoinsController>(),
				Panel = coinsText.transform.parent.gameObject });
		}
	}
}
