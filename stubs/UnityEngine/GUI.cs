// Stand-in for the Unity engine: immediate-mode GUI that records every call of a frame.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Font size is ignored in this stub: each character counts 8 px and the height is 20, so "abc"
	/// gives 24 by 20. Unity measures text with the style's font.
	/// </summary>
	public enum ScaleMode { StretchToFill, ScaleToFit }

	public class GUIContent {
		public string text;
		public GUIContent(string text) { this.text = text; }
	}

	public class GUIStyle {
		public string name;
		public GUIStyle(string name) { this.name = name; }
		public static implicit operator GUIStyle(string name) { return new GUIStyle(name); }
		public Vector2 CalcSize(GUIContent content) { return new Vector2((content.text ?? "").Length * 8f, 20f); }
	}

	public class GUISkin : Object {
		public GUIStyle GetStyle(string name) { return new GUIStyle(name); }
	}

	// One GUI call of the frame: what it is, where, its text or texture, its value.
	public class GUIAufruf {
		public string art;
		public Rect rect;
		public string text;
		public float wert;
	}

	public static class GUI {
		public static Color color = Color.white;
		public static Color contentColor = Color.white;
		public static GUISkin skin = new GUISkin();
		public static List<GUIAufruf> aufrufe = new List<GUIAufruf>();
		internal static string getippt = "";
		internal static Rect? tastatur;

		static void f_Merke(string art, Rect r, string text, float wert) {
			aufrufe.Add(new GUIAufruf { art = art, rect = r, text = text, wert = wert });
		}
		static bool f_Maus(Rect r) {
			return r.Contains(new Vector2(Input.mousePosition.x, 768f - Input.mousePosition.y));
		}

		public static void Label(Rect r, string text) { f_Merke("Label", r, text, 0); }
		/// <summary>
		/// This stub ignores the style, while Unity draws the label with it.
		/// </summary>
		public static void Label(Rect r, string text, GUIStyle style) { f_Merke("Label", r, text, 0); }
		public static void Label(Rect r, Texture image) { f_Merke("Texture", r, image ? image.name : "", 0); }
		public static void Label(Rect r, Texture image, GUIStyle style) { Label(r, image); }
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend, float aspect) { Label(r, image); }

		public static string TextField(Rect r, string text, int maxLength) {
			if (Input.GetMouseButtonDown(0) && f_Maus(r)) tastatur = r;
			if (tastatur.HasValue && tastatur.Value.Equals(r) && getippt.Length > 0) {
				//ein Backspace (U+0008) löscht das letzte Zeichen
				foreach (char c in getippt) text = c == '\b' ? text.Substring(0, Math.Max(0, text.Length - 1)) : text + c;
				getippt = "";
			}
			if (text.Length > maxLength) text = text.Substring(0, maxLength);
			f_Merke("TextField", r, text, 0);
			return text;
		}

		public static float HorizontalScrollbar(Rect r, float value, float size, float left, float right) {
			if (Input.GetMouseButton(0) && f_Maus(r)) {
				value = left + (Input.mousePosition.x - r.x) / r.width * (right - left);
				value = Math.Max(left, Math.Min(right - size, value));
			}
			f_Merke("HorizontalScrollbar", r, "", value);
			return value;
		}
	}
}
