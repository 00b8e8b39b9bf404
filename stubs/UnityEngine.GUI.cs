// Stand-in for the Unity engine's UnityEngine namespace: only the members this game calls, for
// running it without the engine. This file: the immediate-mode GUI, which records what is drawn
// so that the host can show the screen.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public enum TextAnchor {
	}

	public enum ScaleMode {
		StretchToFill = 0,
	}

	public class GUIStyleState {
		public Color textColor { get; set; } = Color.black;
	}

	public class GUIStyle {
		private static GUIStyle gNone = new GUIStyle();

		public static GUIStyle none { get { return gNone; } }

		public int fontSize { get; set; }
		public TextAnchor alignment { get; set; }
		public bool wordWrap { get; set; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
	}

	public class GUISkin : Object {
		public GUIStyle label { get; set; } = new GUIStyle();
		public GUIStyle textField { get; set; } = new GUIStyle();
	}

	/// <summary>
	/// Records what is drawn in drawn, each with its rect in screen pixels after GUI.matrix and
	/// the offsets of the open groups and scroll views. The host clears it with ClearDrawn at the
	/// start of each frame and may set pendingText as if typed into the next text field.
	/// </summary>
	public static class GUI {
		public class Drawn {
			// "texture", "text" or "textfield".
			public string kind;
			// The label's text, the text field's text or the texture's name.
			public string text;
			public Rect rect;
		}

		public static List<Drawn> drawn = new List<Drawn>();
		public static string pendingText;

		private static GUISkin gDefaultSkin = new GUISkin();
		private static GUISkin gSkin = gDefaultSkin;
		// Offset of each open group or scroll view, in GUI coordinates before the matrix.
		private static Stack<Vector2> gOffsets = new Stack<Vector2>();

		public static Color color { get; set; } = Color.white;
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

		public static GUISkin skin {
			get { return gSkin; }
			set { gSkin = value == null ? gDefaultSkin : value; }
		}

		/// <summary>
		/// Host: a new frame, with nothing drawn and no group open.
		/// </summary>
		public static void ClearDrawn() {
			drawn.Clear();
			gOffsets.Clear();
		}

		private static Vector2 Offset() {
			return gOffsets.Count > 0 ? gOffsets.Peek() : Vector2.zero;
		}

		internal static Vector2 Unclip(Vector2 lPos) {
			return lPos + Offset();
		}

		private static Rect ToScreen(Rect lRect) {
			Vector2 lOffset = Offset();
			float lX = lRect.x + lOffset.x;
			float lY = lRect.y + lOffset.y;
			Vector3[] lCorners = new Vector3[] {
				matrix.MultiplyPoint(new Vector3(lX, lY, 0)),
				matrix.MultiplyPoint(new Vector3(lX + lRect.width, lY, 0)),
				matrix.MultiplyPoint(new Vector3(lX, lY + lRect.height, 0)),
				matrix.MultiplyPoint(new Vector3(lX + lRect.width, lY + lRect.height, 0)),
			};
			float lMinX = lCorners[0].x, lMaxX = lCorners[0].x, lMinY = lCorners[0].y, lMaxY = lCorners[0].y;
			foreach (Vector3 c in lCorners) {
				lMinX = Math.Min(lMinX, c.x);
				lMaxX = Math.Max(lMaxX, c.x);
				lMinY = Math.Min(lMinY, c.y);
				lMaxY = Math.Max(lMaxY, c.y);
			}
			return new Rect(lMinX, lMinY, lMaxX - lMinX, lMaxY - lMinY);
		}

		private static void Record(string lKind, string lText, Rect lRect) {
			Drawn lDrawn = new Drawn();
			lDrawn.kind = lKind;
			lDrawn.text = lText;
			lDrawn.rect = ToScreen(lRect);
			drawn.Add(lDrawn);
		}

		public static void DrawTexture(Rect position, Texture image) {
			DrawTexture(position, image, ScaleMode.StretchToFill, true, 0);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) {
			if (image == null)
				return;
			Record("texture", image.name, position);
		}

		public static void Label(Rect position, string text) {
			Record("text", text, position);
		}

		/// <summary>
		/// The text given, or the host's pendingText when it is set (then cleared), cut to
		/// maxLength.
		/// </summary>
		public static string TextField(Rect position, string text, int maxLength) {
			if (pendingText != null) {
				text = pendingText;
				pendingText = null;
			}
			if (text != null && maxLength >= 0 && text.Length > maxLength)
				text = text.Substring(0, maxLength);
			Record("textfield", text, position);
			return text;
		}

		public static void BeginGroup(Rect position) {
			gOffsets.Push(Offset() + new Vector2(position.x, position.y));
		}

		public static void EndGroup() {
			if (gOffsets.Count > 0)
				gOffsets.Pop();
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar) {
			// As the engine does: the view scrolls no further than its content.
			scrollPosition.x = Math.Clamp(scrollPosition.x, 0, Math.Max(viewRect.width - position.width, 0));
			scrollPosition.y = Math.Clamp(scrollPosition.y, 0, Math.Max(viewRect.height - position.height, 0));
			gOffsets.Push(Offset() + new Vector2(position.x - scrollPosition.x - viewRect.x, position.y - scrollPosition.y - viewRect.y));
			return scrollPosition;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical) {
			return BeginScrollView(position, scrollPosition, viewRect, GUIStyle.none, GUIStyle.none);
		}

		public static void EndScrollView() {
			EndGroup();
		}
	}

	public static class GUIUtility {
		/// <summary>
		/// Turns what is drawn next by angle degrees about pivotPoint.
		/// </summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) {
			Vector2 lPoint = GUI.Unclip(pivotPoint);
			Vector3 lPivot = new Vector3(lPoint.x, lPoint.y, 0);
			Matrix4x4 lTurn = Matrix4x4.Multiply(Matrix4x4.Translate(lPivot), Matrix4x4.Multiply(Matrix4x4.RotateZ(angle), Matrix4x4.Translate(lPivot * -1)));
			GUI.matrix = Matrix4x4.Multiply(lTurn, GUI.matrix);
		}
	}
}
