// Stand-in for the Unity engine: the player loop and the mouse and keyboard, driven by the host and the tests.
// Points are given as the game's rects give them: origin top-left on a 1024x768 screen.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Treiber {
		public static void f_Neu() {
			GameObject.alle.Clear();
			Object.zuZerstoeren.Clear();
			GUI.aufrufe.Clear();
			GUI.tastatur = null;
			GUI.getippt = "";
			AudioSource.gespielt.Clear();
			Application.beendet = false;
			Time.time = 0f;
			Input.mousePosition = new Vector3(-1000f, -1000f, 0f);
			Input.gedrueckt = Input.runter = Input.hoch = false;
		}

		// One frame: Start once, then Update and OnGUI on every live component.
		public static void f_Frame() {
			Time.time += Time.deltaTime;
			Object.f_ZerstoereFaellige();
			GUI.aufrufe.Clear();
			if (Input.runter) GUI.tastatur = null;
			List<Component> komponenten = new List<Component>();
			foreach (GameObject g in GameObject.alle.ToArray()) komponenten.AddRange(g.komponenten);
			foreach (Component c in komponenten) {
				if (c.gestartet || !c) continue;
				c.gestartet = true;
				c.f_Rufe("Start");
			}
			foreach (Component c in komponenten) if (c) c.f_Rufe("Update");
			foreach (Component c in komponenten) if (c) c.f_Rufe("OnGUI");
			Input.runter = Input.hoch = false;
		}

		static void f_Maus(float x, float y) { Input.mousePosition = new Vector3(x, 768f - y, 0f); }

		public static void f_Klick(float x, float y) {
			f_Maus(x, y);
			Input.gedrueckt = Input.runter = true;
			f_Frame();
			Input.gedrueckt = false;
			Input.hoch = true;
			f_Frame();
		}

		public static void f_Ziehen(float x1, float y1, float x2, float y2) {
			f_Maus(x1, y1);
			Input.gedrueckt = Input.runter = true;
			f_Frame();
			for (int i = 1; i <= 4; i++) {
				f_Maus(x1 + (x2 - x1) * i / 4f, y1 + (y2 - y1) * i / 4f);
				f_Frame();
			}
			Input.gedrueckt = false;
			Input.hoch = true;
			f_Frame();
		}

		public static void f_Tippen(string text) {
			GUI.getippt = text;
			f_Frame();
			GUI.getippt = "";
		}

		public static void f_Warten(int n) {
			for (int i = 0; i < n; i++) f_Frame();
		}
	}
}
