// Stand-in for Unity's player and scene: builds the scene that Unity would load, reads commands
// (click X Y, drag X1 Y1 X2 Y2, type TEXT, wait N) and prints what the last frame drew.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class szene {
	//Ein GameObject mit den Komponenten des Spiels; leere Felder für Bilder, Klänge und Stile bekommen Platzhalter.
	public static GameObject f_BaueSzene() {
		Treiber.f_Neu();
		GameObject spiel = new GameObject("Spiel");
		foreach (Type typ in new[] { typeof(mainscript), typeof(updateGUI), typeof(renderMap), typeof(renderRegion), typeof(sound), typeof(math) }) {
			Component c = spiel.AddComponent(typ);
			foreach (FieldInfo f in typ.GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				if (f.GetValue(c) != null) continue;
				if (f.FieldType == typeof(Texture2D)) f.SetValue(c, new Texture2D(64, 64) { name = f.Name });
				else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip(f.Name, 1f));
				else if (f.FieldType == typeof(GUISkin)) f.SetValue(c, new GUISkin { name = f.Name });
				else if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle(f.Name));
			}
		}
		return spiel;
	}

	static string f_Rect(Rect r) {
		return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}x{3}", r.x, r.y, r.width, r.height);
	}

	//Was das letzte Bild zeichnete, ohne die Kacheln der Karte, und die Klänge seit dem letzten Befehl.
	public static void f_Drucke() {
		foreach (GUIAufruf a in GUI.aufrufe) {
			if (a.art == "Texture" && a.text.StartsWith("Map/")) continue;
			if (a.art == "Label" && a.text.Length == 0) continue;
			if (a.art == "HorizontalScrollbar") Console.WriteLine("Scrollbar " + a.wert.ToString(CultureInfo.InvariantCulture) + " @ " + f_Rect(a.rect));
			else if (a.art == "Texture") Console.WriteLine("Texture " + a.text + " @ " + f_Rect(a.rect));
			else Console.WriteLine(a.art + " \"" + a.text + "\" @ " + f_Rect(a.rect));
		}
		if (AudioSource.gespielt.Count > 0) Console.WriteLine("Sound " + string.Join(", ", AudioSource.gespielt));
		AudioSource.gespielt.Clear();
	}

	public static void Main() {
		f_BaueSzene();
		Treiber.f_Frame();
		f_Drucke();
		string zeile;
		while (!Application.beendet && (zeile = Console.ReadLine()) != null) {
			string[] w = zeile.Trim().Split(' ');
			float[] z = Array.ConvertAll(w, s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : 0f);
			Console.WriteLine("> " + zeile.Trim());
			//nach einer Eingabe zeigt erst das nächste Bild, was sie bewirkt hat
			if (w[0] == "click" && w.Length == 3) Treiber.f_Klick(z[1], z[2]);
			else if (w[0] == "drag" && w.Length == 5) Treiber.f_Ziehen(z[1], z[2], z[3], z[4]);
			else if (w[0] == "type") Treiber.f_Tippen(zeile.Trim().Substring(4).TrimStart());
			else if (w[0] == "wait" && w.Length == 2) Treiber.f_Warten((int)z[1]);
			else {
				Console.WriteLine("click X Y | drag X1 Y1 X2 Y2 | type TEXT | wait N");
				continue;
			}
			if (w[0] != "wait") Treiber.f_Frame();
			f_Drucke();
		}
	}
}
