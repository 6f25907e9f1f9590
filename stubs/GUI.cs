// Stand-in for the Unity engine's immediate-mode GUI, not the engine: each call is kept in the
// order it is made, with its rect on the screen, for the host to print; that list is this
// stand-in's renderer. Rects count from the top-left of the screen.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	/// <summary>One thing that a frame drew.</summary>
	public class GUIDraw
	{
		public string kind, text;

		public Rect rect;

		public Texture texture;

		public GUIStyle style;
	}

	public class GUIStyleState
	{
		public Color textColor;

		public Texture2D background;

		internal GUIStyleState Copy() => (GUIStyleState)MemberwiseClone();
	}

	public class GUIStyle
	{
		public string name = "";

		public RectOffset padding = new RectOffset(0, 0, 0, 0);

		public Font font;

		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(), focused = new GUIStyleState();

		public GUIStyle()
		{
		}

		public GUIStyle(GUIStyle other)
		{
			name = other.name;
			padding = new RectOffset(other.padding.left, other.padding.right, other.padding.top, other.padding.bottom);
			font = other.font;
			normal = other.normal.Copy();
			hover = other.hover.Copy();
			active = other.active.Copy();
			focused = other.focused.Copy();
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle { name = "button" };
	}

	public static class GUI
	{
		internal static readonly GUISkin defaultSkin = new GUISkin { name = "default" };

		internal static bool clickUsed;

		/// <summary>Set back to the default skin before each script's OnGUI.</summary>
		public static GUISkin skin = defaultSkin;

		public static Color color = Color.white;

		public static void Label(Rect position, string text) => Draw("Label", position, text, null, null);

		public static void DrawTexture(Rect position, Texture image) => Draw("Texture", position, null, image, null);

		public static bool Button(Rect position, string text) => Button(position, text, skin.button);

		public static bool Button(Rect position, string text, GUIStyle style) => Clicked(Draw("Button", position, text, null, style));

		public static bool Button(Rect position, Texture image, GUIStyle style) => Clicked(Draw("Button", position, null, image, style));

		/// <summary>Keeps what is drawn, placed in the current layout area; returns its rect on the screen.</summary>
		internal static Rect Draw(string kind, Rect position, string text, Texture texture, GUIStyle style)
		{
			Vector2 origin = GUILayout.Origin;
			var rect = new Rect(position.x + origin.x, position.y + origin.y, position.width, position.height);
			Engine.drawn.Add(new GUIDraw { kind = kind, rect = rect, text = text, texture = texture, style = style });
			return rect;
		}

		/// <summary>True for the first button drawn this frame under the pointer as the left button went down.</summary>
		private static bool Clicked(Rect rect)
		{
			var pointer = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			if (!Input.leftButtonDown || clickUsed || !rect.Contains(pointer)) return false;
			return clickUsed = true;
		}
	}

	public class GUILayoutOption
	{
		internal float? width, height;
	}

	/// <summary>Lays out from the top of the current area down, a line of text 20 pixels high.</summary>
	public static class GUILayout
	{
		private class Group
		{
			public Vector2 origin;

			public float width, next;

			public bool scroll;
		}

		private const float lineHeight = 20;

		private static readonly List<Group> groups = new List<Group>();

		internal static Vector2 Origin => groups.Count > 0 ? groups[groups.Count - 1].origin : new Vector2(0, 0);

		internal static void Reset()
		{
			groups.Clear();
			groups.Add(new Group { width = Screen.width });
		}

		public static void BeginArea(Rect screenRect)
		{
			Vector2 origin = Origin;
			groups.Add(new Group { origin = new Vector2(origin.x + screenRect.x, origin.y + screenRect.y), width = screenRect.width });
		}

		public static void EndArea() => End(false);

		public static void EndScrollView() => End(true);

		/// <summary>Closes the innermost group, which must be of the kind that is ended.</summary>
		private static void End(bool scroll)
		{
			if (groups.Count < 2 || groups[groups.Count - 1].scroll != scroll) throw new InvalidOperationException("GUILayout: mismatched layout group");
			groups.RemoveAt(groups.Count - 1);
		}

		/// <summary>Its content is moved up and left by the scroll position, which is returned as it is given.</summary>
		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options)
		{
			string text = string.Format(CultureInfo.InvariantCulture, "scroll {0:0.##}, {1:0.##}", scrollPosition.x, scrollPosition.y);
			Rect view = GUI.Draw("ScrollView", Next(options, 0), text, null, null);
			groups.Add(new Group { origin = new Vector2(view.x - scrollPosition.x, view.y - scrollPosition.y), width = view.width, scroll = true });
			return scrollPosition;
		}

		public static void Label(string text, params GUILayoutOption[] options) => GUI.Draw("Label", Next(options, lineHeight * text.Split('\n').Length), text, null, null);

		public static GUILayoutOption Width(float width) => new GUILayoutOption { width = width };

		public static GUILayoutOption Height(float height) => new GUILayoutOption { height = height };

		private static Rect Next(GUILayoutOption[] options, float height)
		{
			Group group = groups[groups.Count - 1];
			float width = group.width;
			foreach (GUILayoutOption option in options)
			{
				width = option.width ?? width;
				height = option.height ?? height;
			}
			var rect = new Rect(0, group.next, width, height);
			group.next += height;
			return rect;
		}
	}
}
