// Stand-in for the Unity engine: the plain value types, assets, sound, time, chance and files.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x <= x + width && p.y >= y && p.y <= y + height; }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1f) { }
		public static Color white { get { return new Color(1f, 1f, 1f); } }
		public static Color black { get { return new Color(0f, 0f, 0f); } }
		public static Color red { get { return new Color(1f, 0f, 0f); } }
		public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f); } }
	}

	public static class Mathf {
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Round(float f) { return MathF.Round(f); }
	}

	public static class Random {
		static System.Random zufall = new System.Random();
		public static void InitState(int seed) { zufall = new System.Random(seed); }
		public static float value { get { return (float)zufall.NextDouble(); } }
		public static int Range(int min, int max) { return max <= min ? min : zufall.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)zufall.NextDouble() * (max - min); }
	}

	public static class Time {
		public static float time;
		/// <summary>
		/// In this stub every frame is 1/30 s, so 30 frames make one second of Time.time. Unity
		/// measures each frame's real length.
		/// </summary>
		public static float deltaTime = 1f / 30f;
	}

	public static class Application {
		public static bool beendet;
		public static string persistentDataPath = Path.Combine(AppContext.BaseDirectory, "persistentData");
		public static void Quit() { beendet = true; }
	}

	public class Texture : Object {
		public int width, height;
	}

	public class Texture2D : Texture {
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class TextAsset : Object {
		public string text;
	}

	public static class Resources {
		public static string ordner = Path.Combine(AppContext.BaseDirectory, "Resources");
		// A text file under Resources, else a blank placeholder for missing art.
		public static Object Load(string path) {
			string datei = Path.Combine(ordner, path + ".txt");
			if (File.Exists(datei)) return new TextAsset { name = path, text = File.ReadAllText(datei) };
			// Unity gives null when no asset exists at the path. This stub never does: any path
			// without a .txt file gives a blank 64 by 64 texture named after the path.
			return new Texture2D(64, 64) { name = path };
		}
	}

	public class AudioClip : Object {
		public float length;
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AudioSource : Behaviour {
		public static List<string> gespielt = new List<string>();
		public AudioClip clip;
		public float volume;
		public void Play() { gespielt.Add(clip ? clip.name : ""); }
	}

	public static class Input {
		public static Vector3 mousePosition;
		internal static bool gedrueckt, runter, hoch;
		public static bool GetMouseButton(int button) { return button == 0 && gedrueckt; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && runter; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && hoch; }
	}
}
