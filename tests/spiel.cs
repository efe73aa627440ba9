using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//Die Szene des Hosts, gefahren wie ein Spieler sie fährt.
public class spiel : IDisposable {
	protected mainscript m;
	protected updateGUI g;
	protected renderRegion r;
	protected sound s;
	string ordner = Path.Combine(Path.GetTempPath(), "regionen-" + Guid.NewGuid());

	public spiel() {
		Application.persistentDataPath = ordner;
		UnityEngine.Random.InitState(7);
		GameObject szeneObjekt = szene.f_BaueSzene();
		m = (mainscript)szeneObjekt.GetComponent(typeof(mainscript));
		g = (updateGUI)szeneObjekt.GetComponent(typeof(updateGUI));
		r = (renderRegion)szeneObjekt.GetComponent(typeof(renderRegion));
		s = (sound)szeneObjekt.GetComponent(typeof(sound));
		Treiber.f_Frame();
	}

	public void Dispose() {
		if (Directory.Exists(ordner)) Directory.Delete(ordner, true);
	}

	//Hauptmenü, neues Spiel, OK: Spieler 1 am Zug mit Fenster 15
	protected void f_NeuesSpiel(int tutorial = 0) {
		f_Klick(690, 500);
		f_Klick(860, 670);
		g.SetTutorial(tutorial);
	}

	//Neues Spiel, Fenster der Runde geschlossen, die Startregion gewählt
	protected void f_AmZug() {
		f_NeuesSpiel();
		f_Klick(700, 440);
		f_Klick(160, 160);
	}

	protected void f_Klick(float x, float y) {
		Treiber.f_Klick(x, y);
		Treiber.f_Frame();
	}

	protected bool f_Zeigt(string text) {
		return GUI.aufrufe.Any(a => a.text == text);
	}

	protected bool f_ZeigtText(int n) {
		return f_Zeigt(m.GetText(n));
	}
}
