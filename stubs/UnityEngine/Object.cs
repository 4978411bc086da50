// Stand-in for Unity's objects, game objects, components and behaviours: only what the game's
// scripts call. Callbacks (Awake, OnEnable, Start, ...) are found by name, as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed && !(o is Component c && c.gameObject.destroyed);
		}

		public static void Destroy(Object o)
		{
			// A component passed here is left in place, and a game object is detached and marked
			// at once, with no OnDisable or OnDestroy; Unity also removes components, destroys
			// after the current frame's updates and calls those methods.
			if (o is GameObject g)
			{
				g.transform.parent = null;
				Engine.roots.Remove(g);
				foreach (var d in Engine.Tree(g))
					d.destroyed = true;
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.roots.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			Engine.Refresh(this);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return AddComponent(new T());
		}

		/// <summary>
		/// Scene builder's hook: attaches a component made with its fields set. A Transform (a
		/// RectTransform) replaces the object's own, before it has a parent or children.
		/// </summary>
		public T AddComponent<T>(T component) where T : Component
		{
			// Neither overload wakes the component: Awake and OnEnable wait for the next scene
			// load, SetActive or enabled change, while Unity calls them inside AddComponent when
			// the object is active.
			component.gameObject = this;
			component.name = name;
			if (component is Transform t)
			{
				components.Remove(transform);
				components.Insert(0, t);
				transform = t;
			}
			else
				components.Add(component);
			return component;
		}

		/// <summary>
		/// Calls the method on every script of the object; one must have it.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (var b in components.OfType<Behaviour>().ToList())
				received |= b.Call(methodName, out _, value);
			// Without a receiver this throws, whereas Unity's SendMessage only logs an error.
			if (!received)
				throw new MissingMethodException("SendMessage " + methodName + " has no receiver on " + name);
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public static GameObject Find(string name)
		{
			return Engine.Find(name, false);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.All().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Animation animation { get { return gameObject.animation; } }
		public Renderer renderer { get { return gameObject.renderer; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, live, started;
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				Refresh();
			}
		}

		/// <summary>
		/// Awake the first time the object is active in the hierarchy, then OnEnable or OnDisable
		/// whenever being enabled and active changes; leaving the hierarchy stops coroutines.
		/// </summary>
		internal void Refresh()
		{
			if (Engine.building || gameObject.destroyed)
				return;
			if (!awoken && gameObject.activeInHierarchy)
			{
				awoken = true;
				Call("Awake", out _);
			}
			bool on = enabled && gameObject.activeInHierarchy;
			if (on == live)
				return;
			live = on;
			if (!gameObject.activeInHierarchy && this is MonoBehaviour m)
				m.routines.Clear();
			Call(on ? "OnEnable" : "OnDisable", out _);
		}

		internal bool Call(string methodName, out object result, object value = null)
		{
			var key = (GetType(), methodName);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			result = method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null,
				method.GetParameters().Length == 0 ? null : new[] { value }, null);
			return method != null;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal class Routine
		{
			public IEnumerator steps;
			public double due;
			public int frame;
		}

		internal class Repeat
		{
			public string method;
			public double due;
			public float rate;
		}

		internal List<Routine> routines = new List<Routine>();
		internal List<Repeat> repeats = new List<Repeat>();

		public void StartCoroutine(IEnumerator routine)
		{
			var r = new Routine { steps = routine };
			routines.Add(r);
			Step(r);
		}

		public void StartCoroutine(string methodName)
		{
			Call(methodName, out var routine);
			StartCoroutine((IEnumerator)routine);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			repeats.Add(new Repeat { method = methodName, due = Engine.now + time, rate = repeatRate });
		}

		void Step(Routine r)
		{
			r.frame = Engine.frame;
			if (!r.steps.MoveNext())
				routines.Remove(r);
			else
				r.due = Engine.now + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
		}

		/// <summary>
		/// Runs the invokes and coroutines that are due, on scaled time; a coroutine goes on at most
		/// once a frame.
		/// </summary>
		internal void Tick()
		{
			foreach (var r in repeats.ToList())
				if (live && Engine.now >= r.due - 1e-6)
				{
					r.due += r.rate;
					Call(r.method, out _);
				}
			foreach (var r in routines.ToList())
				if (live && routines.Contains(r) && r.frame < Engine.frame && Engine.now >= r.due - 1e-6)
					Step(r);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		internal List<GameObject> children = new List<GameObject>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				(parentTransform == null ? Engine.roots : parentTransform.children).Remove(gameObject);
				// Local position and rotation stay as they were, so the world pose moves with the
				// new parent; Unity's parent setter keeps the world pose instead.
				parentTransform = value;
				(value == null ? Engine.roots : value.children).Add(gameObject);
			}
		}

		public Transform root { get { return parent == null ? this : parent.root; } }
		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index].transform;
		}

		public Transform FindChild(string name)
		{
			return children.FirstOrDefault(c => c.name == name)?.transform;
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void LookAt(Transform target)
		{
			var d = target.position - position;
			double flat = Math.Sqrt(d.x * d.x + d.z * d.z);
			rotation = Quaternion.Euler((float)(-Math.Atan2(d.y, flat) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
	}
}
