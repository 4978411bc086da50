// Stand-in for Unity's built-in components (sound, animation, rendering, physics) and sprites:
// they only keep what the scripts set, so that it can be shown; nothing is played or drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Animator : Behaviour
	{
		public Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);

		public override string ToString()
		{
			return color.ToString();
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class CanvasRenderer : Component
	{
		public float alpha = 1;

		public void SetAlpha(float alpha)
		{
			this.alpha = alpha;
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public Collider collider;
	}

	public struct RaycastHit
	{
	}

	public class Sprite : Object
	{
	}
}
