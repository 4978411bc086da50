using System;
using System.Collections.Generic;
using UnityEngine;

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
}
