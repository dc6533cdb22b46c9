// Stand-in for Unity's UI components (namespace UnityEngine.UI): the fields the scripts read and
// write, nothing drawn.
using System;

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Image : MonoBehaviour
	{
		public Sprite sprite;
		float fill = 1f;

		/// <summary>Clamped to 0..1, as in Unity.</summary>
		public float fillAmount
		{
			get { return fill; }
			set { fill = Math.Clamp(value, 0f, 1f); }
		}
	}

	public class Toggle : MonoBehaviour
	{
		public bool isOn = true;
	}

	public class Slider : MonoBehaviour
	{
		float current;

		/// <summary>Clamped to the default 0..1 range.</summary>
		public float value
		{
			get { return current; }
			set { current = Math.Clamp(value, 0f, 1f); }
		}
	}

	public class Button : MonoBehaviour
	{
	}
}
