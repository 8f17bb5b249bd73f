// Stand-in for Unity's UI package (UnityEngine.UI): the components' members that the menu uses.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public Color color;
	}

	public class Button : Component
	{
		public bool interactable = true;
	}

	public class Slider : Component
	{
		public float value;
	}

	public struct ColorBlock
	{
	}
}
