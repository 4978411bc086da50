// Stand-in for Unity's time, input, logging, saved preferences and application: only what the
// game's scripts call, plus the input and preference lists the example sets and prints.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get { return 0.02f * timeScale; } }
		public static float time { get { return (float)Engine.now; } }
	}

	public enum TouchPhase { Began, Moved }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static List<Touch> touches = new List<Touch>();
		public static List<KeyCode> keys = new List<KeyCode>();

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		/// <summary>
		/// A key is down only for the frame it is held in here, so it also goes down in that frame.
		/// </summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class PlayerPrefs
	{
		public static SortedDictionary<string, int> values = new SortedDictionary<string, int>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		/// <summary>
		/// The scene is replaced at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.pending = name;
		}

		public static void LoadLevel(int index)
		{
			Engine.pending = Engine.levels[index];
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.All)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}
