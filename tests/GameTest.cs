using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example's commands; before each test the static state the game keeps is reset.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		GamePlayValues.isButtonsConrtol = false;
		GamePlayValues.isAccelerometerConrtol = false;
		GamePlayValues.isGamePaused = false;
		GamePlayValues.isSteeringConrtol = true;
		GamePlayValues.islevelCompleted = false;
		GamePlayValues.isLevelFailed = false;
		GamePlayValues.isMusicOn = true;
		Time.timeScale = 1;
		AudioListener.pause = false;
		Console.SetError(TextWriter.Null);
	}

	/// <summary>
	/// Loads the scene when one is given, then plays the commands; returns what the example printed.
	/// </summary>
	protected static string Play(string commands, string scene = null)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		if (scene != null)
			Program.Start(scene);
		Program.Run(new StringReader(commands));
		return output.ToString();
	}

	/// <summary>
	/// An object by name or path, active or not.
	/// </summary>
	protected static GameObject Obj(string path)
	{
		return Engine.Find(path, true);
	}

	protected static T Get<T>(string path) where T : Component
	{
		return Obj(path).GetComponent<T>();
	}
}
