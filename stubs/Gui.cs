// A stand-in for Unity's engine, not Unity itself: the immediate-mode GUI calls of src/. Nothing is
// drawn: each label and button of an OnGUI pass is kept as text for the host, and a button that the
// host has clicked answers true once.
using UnityStandIn;

namespace UnityEngine
{
	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public enum ScaleMode
	{
		StretchToFill,
		ScaleToFit
	}

	public class GUISkin : Object
	{
	}

	/// <summary>
	/// Named after a style of the skin.
	/// </summary>
	public class GUIStyle
	{
		public string name { get; set; }

		public static implicit operator GUIStyle(string name)
		{
			return new GUIStyle { name = name };
		}
	}

	public class GUILayoutOption
	{
	}

	public static class GUI
	{
		public static GUISkin skin { get; set; }

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Host.Drawn.Add("label(" + style.name + "): " + text);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
		}
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect)
		{
		}

		public static void EndArea()
		{
		}

		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options)
		{
			Host.Drawn.Add("button(" + style.name + "): " + text);
			if (Host.clicked != text)
			{
				return false;
			}
			Host.clicked = null;
			return true;
		}
	}
}
