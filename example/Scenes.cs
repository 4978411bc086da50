using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the objects of each scene that the scripts load, in place of Unity's scene files.
/// </summary>
static class Scenes
{
	public static Dictionary<string, Action> All()
	{
		return new Dictionary<string, Action>
		{
			["UISplashScreen"] = () => Obj("Splash").AddComponent<UISplashScreen>(),
			["UIMainMenu"] = MainMenu,
			["UIBikeSelection"] = BikeSelection,
			["UIModeSelection"] = ModeSelection,
			["UILevelSelection"] = () => Levels(new UILevelSelection(), false),
			["CheckPointSelection"] = () => Levels(new UICheckPointSelection(), true),
			["TimeSelection"] = () => Levels(new UITimeModeSelection(), true),
			["UITimePointSelection"] = () => Levels(new UITimePointSelection(), false),
		};
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0, float z = 0, bool rect = false)
	{
		var g = new GameObject(name);
		if (rect)
			g.AddComponent<RectTransform>();
		if (parent)
			g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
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
		dynamic script = levels.AddComponent(picker);
		script.levelsSelection = buttons;
		script.totalLevels = 5;
		script.loadingScreen = Obj("Loading", active: false);
	}
}
