// Stand-in for Unity's UI: text, images and buttons keep what the scripts set; nothing is drawn.
// The scripts only name the event system's namespace.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite overrideSprite;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;

		public Image image { get { return GetComponent<Image>(); } }
	}
}

namespace UnityEngine.EventSystems
{
}
