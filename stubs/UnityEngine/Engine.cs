// Stand-in for Unity's player loop: not part of Unity's API, but the hooks the example drives it
// by (scene builders, frame step, finding and listing objects). A frame is 0.02 s of scaled time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// The example's builders by scene name; each makes the scene's objects and components.
		/// </summary>
		public static Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static string scene;
		internal static List<GameObject> roots = new List<GameObject>();
		internal static List<string> levels = new List<string>();
		internal static string pending;
		internal static bool building;
		internal static double now;
		internal static int frame;

		/// <summary>
		/// Every object in the hierarchy, parents before their children.
		/// </summary>
		public static List<GameObject> All()
		{
			return roots.ToList().SelectMany(Tree).ToList();
		}

		internal static IEnumerable<GameObject> Tree(GameObject g)
		{
			return new[] { g }.Concat(g.transform.children.ToList().SelectMany(Tree));
		}

		/// <summary>
		/// A name, or a path Parent/Child from an object of that name.
		/// </summary>
		public static GameObject Find(string path, bool inactiveToo)
		{
			var names = path.Split('/');
			foreach (var g in All().Where(g => g.name == names[0]))
			{
				var t = g.transform;
				for (int i = 1; t && i < names.Length; i++)
					t = t.FindChild(names[i]);
				if (t && (inactiveToo || t.gameObject.activeInHierarchy))
					return t.gameObject;
			}
			return null;
		}

		/// <summary>
		/// Replaces the scene by the one built under name, then gives its active objects Awake and
		/// OnEnable.
		/// </summary>
		public static void Load(string name)
		{
			if (!Scenes.TryGetValue(name, out var build))
			{
				Console.WriteLine("cannot build scene " + name);
				return;
			}
			foreach (var g in roots.ToList())
				Object.Destroy(g);
			building = true;
			build();
			building = false;
			if (!levels.Contains(name))
				levels.Add(name);
			Application.loadedLevel = levels.IndexOf(name);
			scene = name;
			Console.WriteLine("scene " + name);
			foreach (var g in roots.ToList())
				Refresh(g);
		}

		internal static void Refresh(GameObject g)
		{
			foreach (var b in g.components.OfType<Behaviour>().ToList())
				b.Refresh();
			foreach (var c in g.transform.children.ToList())
				Refresh(c);
		}

		/// <summary>
		/// One frame; the taps and contacts of the frame (events) come after its Start calls and
		/// before Update, as Unity's input and physics do.
		/// </summary>
		public static void Frame(Action events = null)
		{
			frame++;
			now += 0.02 * Time.timeScale;
			foreach (var b in Scripts())
				if (b.live && !b.started)
				{
					b.started = true;
					b.Call("Start", out var routine);
					if (routine is IEnumerator steps)
						b.StartCoroutine(steps);
				}
			events?.Invoke();
			foreach (var b in Scripts())
				if (b.live && b.started)
					b.Call("Update", out _);
			foreach (var b in Scripts())
				b.Tick();
			foreach (var b in Scripts())
				if (b.live && b.started)
					b.Call("LateUpdate", out _);
			if (pending != null)
			{
				string name = pending;
				pending = null;
				Load(name);
			}
		}

		static List<MonoBehaviour> Scripts()
		{
			return All().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}
	}
}
