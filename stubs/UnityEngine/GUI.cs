/*
 * A plain stand-in for the Unity engine's immediate-mode GUI, not the engine: buttons and boxes
 * are recorded as they are drawn, and the first button under the frame's click is pressed.
 */
using System.Collections.Generic;

namespace UnityEngine {
	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public class GUIStyle {
		public string name = "";
	}

	public class Texture2D : Object { }
	public class GUIText : Component { }
	public class GUITexture : Component { }

	public static class GUI {
		public class Control {
			public string kind, text;
			public Rect rect;
			public GUIStyle style;
		}

		// What was drawn in this frame, in order; the player clears it before each frame.
		public static readonly List<Control> drawn = new List<Control> ();
		public static bool clickUsed;

		static bool Draw (string kind, Rect position, string text, GUIStyle style) {
			drawn.Add (new Control { kind = kind, rect = position, text = text, style = style });
			if (kind == "Box" || clickUsed || Input.click == null || !position.Contains (Input.click.Value)) return false;
			return clickUsed = true;
		}

		public static bool Button (Rect position, string text, GUIStyle style) { return Draw ("Button", position, text, style); }
		public static bool Button (Rect position, string text) { return Draw ("Button", position, text, null); }
		public static bool RepeatButton (Rect position, string text, GUIStyle style) { return Draw ("RepeatButton", position, text, style); }
		public static void Box (Rect position, string text, GUIStyle style) { Draw ("Box", position, text, style); }
	}
}
