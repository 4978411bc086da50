/*
 * Loads a start scene, then reads text commands one line at a time. Each command becomes engine
 * frames with touches, keys or a sent message in them, or a printed listing of the hierarchy, of
 * one object's components or of the saved preferences. An error in a command, or in a tap inside a
 * frame, is printed and the loop goes on. "quit" or the end of input stops it, and input queued
 * for a frame is cleared after that frame, so each touch or key lasts one frame.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: builds the scene, then reads commands (see README.md) that play frames,
/// tap buttons, touch the screen, let the bike touch things, and show what is there.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "UISplashScreen");
		Run(Console.In);
	}

	public static void Start(string scene)
	{
		Engine.Scenes = Scenes.All();
		Engine.Load(scene);
	}

	public static void Run(TextReader input)
	{
		// Makes float.Parse read "0.5" and makes printed numbers use a dot, whatever the machine's
		// locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		string line;
		while ((line = input.ReadLine()) != null)
		{
			// Anything after '#' is a comment, and runs of spaces give no empty words.
			var words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			if (words[0] == "quit")
				break;
			try
			{
				Do(words);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
	}

	static void Do(string[] words)
	{
		switch (words[0])
		{
			case "wait":
				// Each frame is 0.02 s of scaled time, so "wait 1" plays 50 frames and a wait
				// under 0.01 s plays none.
				for (int n = (int)Math.Round(float.Parse(words[1]) / 0.02); n > 0; n--)
					Frame();
				break;
			case "click":
				// The optional fourth word goes to the method as an int, or null when it is
				// absent.
				Frame(() => Active(words[1]).SendMessage(words[2], words.Length > 3 ? int.Parse(words[3]) : null));
				break;
			case "touch":
				var drag = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
				Input.touches.Add(new Touch { phase = TouchPhase.Moved, position = drag, deltaPosition = drag });
				Frame();
				break;
			case "pinch":
				float spread = float.Parse(words[1]);
				// Two fingers touch down 200 apart in one frame, then the second moves by the
				// spread in the next, so their distance goes from 200 to 200 plus spread; "pinch
				// -50" closes it to 150.
				Input.touches.Add(new Touch { phase = TouchPhase.Began });
				Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(200, 0) });
				Frame();
				Input.touches.Add(new Touch { phase = TouchPhase.Moved });
				Input.touches.Add(new Touch { phase = TouchPhase.Moved, position = new Vector2(200 + spread, 0), deltaPosition = new Vector2(spread, 0) });
				Frame();
				break;
			case "key":
				Input.keys.Add(Enum.Parse<KeyCode>(words[1]));
				Frame();
				break;
			case "enter":
				Frame(() => Active(words[1]).SendMessage("OnTriggerEnter", Bike()));
				break;
			case "hit":
				Frame(() => Active(words[1]).SendMessage("OnCollisionEnter", new Collision { collider = Bike() }));
				break;
			case "move":
				Active(words[1]).transform.position = new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4]));
				break;
			case "show":
				if (words.Length > 1)
					Show(Engine.Find(words[1], true) ?? throw new ArgumentException("no object " + words[1]));
				else
					Show();
				break;
			case "prefs":
				foreach (var pref in PlayerPrefs.values)
					Console.WriteLine(pref.Key + "=" + pref.Value);
				break;
			default:
				Console.WriteLine("unknown command " + words[0]);
				break;
		}
	}

	/// <summary>
	/// One frame with the input set for it, and the tap or contact, if any, in it.
	/// </summary>
	static void Frame(Action tap = null)
	{
		Engine.Frame(() =>
		{
			try
			{
				// Catching here lets the rest of the frame, its Update, coroutines and LateUpdate,
				// still run when the tap fails.
				tap?.Invoke();
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		});
		Input.touches.Clear();
		Input.keys.Clear();
	}

	static GameObject Active(string path)
	{
		// GameObject.Find skips inactive objects, so click, enter, hit and move reach only active
		// ones, while show goes through Engine.Find with inactive objects included.
		return GameObject.Find(path) ?? throw new ArgumentException("no active object " + path);
	}

	static Collider Bike()
	{
		var bike = GameObject.FindGameObjectWithTag("Bike") ?? throw new InvalidOperationException("no active bike");
		return bike.GetComponent<Collider>();
	}

	static void Show()
	{
		Console.WriteLine(Engine.scene);
		foreach (var g in Engine.All())
		{
			int depth = 0;
			for (var t = g.transform.parent; t; t = t.parent)
				depth++;
			var text = g.GetComponent<Text>();
			Console.WriteLine(new string(' ', 2 * depth) + g.name + (g.activeSelf ? "" : " (inactive)") + (text ? " \"" + text.text + "\"" : ""));
		}
	}

	static void Show(GameObject g)
	{
		Console.WriteLine(g.name + (g.activeSelf ? "" : " (inactive)") + " position " + g.transform.position
			+ " euler " + g.transform.eulerAngles + " scale " + g.transform.localScale);
		foreach (var c in g.GetComponents<Component>())
		{
			if (c.GetType() == typeof(Transform))
				continue;
			// Only public instance fields declared by the component's own class are listed, not
			// inherited ones or properties.
			var fields = c.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
			Console.WriteLine("  " + c.GetType().Name + (c is Behaviour b ? " enabled=" + b.enabled : "")
				+ string.Concat(fields.Select(f => " " + f.Name + "=" + Format(f.GetValue(c)))));
		}
	}

	static string Format(object value)
	{
		if (value is UnityEngine.Object o)
			return o ? o.name : "null";
		if (value is string s)
			return "\"" + s + "\"";
		// The string test comes first because a string is also IEnumerable and would print as a
		// list of characters.
		if (value is IEnumerable list)
			return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
		return value == null ? "null" : value.ToString();
	}
}
