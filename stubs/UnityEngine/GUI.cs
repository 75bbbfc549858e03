// Stand-in for the Unity engine (immediate-mode GUI): every call is recorded, in order, as the frame's screen.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 800; } }
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();

		public GUIStyle() { }

		public GUIStyle(GUIStyle other)
		{
			name = other.name;
			fontSize = other.fontSize;
			font = other.font;
			normal.textColor = other.normal.textColor;
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle { name = "label" };
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		public static Matrix4x4 matrix;
		internal static List<string> drawn = new List<string>();
		internal static bool clickUsed;

		public static void DrawTexture(Rect position, Texture image) { drawn.Add("texture " + image.name); }

		public static void Label(Rect position, string text, GUIStyle style) { drawn.Add("label " + text); }

		// True on the frame a touch ends inside it, for the first such button of the frame only.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw(position, text, style);
			if (clickUsed || Engine.touch != TouchPhase.Ended || !position.Contains(Engine.touchPoint))
				return false;
			return clickUsed = true;
		}

		// True on each frame a touch is held inside it.
		public static bool RepeatButton(Rect position, string text, GUIStyle style)
		{
			Draw(position, text, style);
			return Input.GetMouseButton(0) && position.Contains(Engine.touchPoint);
		}

		static void Draw(Rect r, string text, GUIStyle style)
		{
			drawn.Add("button " + style.name + " \"" + text + "\" (" + r.x + ", " + r.y + ", " + r.width + ", " + r.height + ")");
		}
	}
}
