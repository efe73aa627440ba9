/*
 * Tests new-game setup, saving and loading, rank rises and the win, map dragging and the music
 * order. Results are read through mainscript getters, the stub's recorded GUI calls and the list
 * of played clip names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

//Neues Spiel, Speichern und Laden, Rang, Eingabe und Musik
public class mainscriptTests : spiel {
	[Fact]
	public void Neues_Spiel_gibt_jedem_Spieler_seine_Startregion_und_Runde_1() {
		f_NeuesSpiel();
		Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { 1, 7, 12, 25 }.Select(m.GetRegionOwner));
		Assert.Equal(4, Enumerable.Range(1, 80).Count(i => m.GetRegionOwner(i) > 0));
		Assert.Equal(1, m.GetRunde());
		Assert.Equal(1, m.GetOwnerID());
	}

	/// <summary>
	/// Builds a snapshot for the save test: round, player on turn and difficulty, then every
	/// non-public instance array field of mainscript as name and contents. The fields are found by
	/// reflection, so none has to be listed by hand.
	/// </summary>
	List<string> f_Werte() {
		List<string> w = new List<string> { m.GetRunde() + " " + m.GetOwnerID() + " " + m.GetSchwierigkeit() };
		foreach (FieldInfo f in typeof(mainscript).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
			if (f.FieldType.IsArray) w.Add(f.Name + ":" + string.Join(",", ((Array)f.GetValue(m)).Cast<object>()));
		return w;
	}

	[Fact]
	public void Ein_gespeichertes_Spiel_laedt_mit_jedem_Wert_zurueck() {
		f_AmZug();
		m.SetPlayerKornkammer(1, 12.5f);
		m.SetRegionSlot(1, 2, 6);
		m.SetRegionSoldatenPlayer1(2, 4);
		m.SetPlayerKathedrale(1, 2);
		m.SetSchwierigkeit(1);
		List<string> vorher = f_Werte();
		f_Klick(30, 30);
		f_Klick(330, 210);
		Assert.True(f_ZeigtText(230));
		f_Klick(380, 300);
		Assert.Equal(m.GetText(280) + " 1: " + m.GetText(236), m.ReturnSaveSlot2());
		Assert.Equal(m.GetText(220), m.ReturnSaveSlot1());
		// The game is reset and changed before loading from the menu at (690, 580). Equality with
		// vorher then shows that the load restored each value.
		m.InitGame();
		m.SetPlayerName(1, "");
		m.SetRunde(9);
		f_Klick(690, 580);
		f_Klick(380, 300);
		Assert.Equal(vorher, f_Werte());
		Assert.Contains(GUI.aufrufe, a => a.text == "b_rundenende");
	}

	[Fact]
	public void Rang_steigt_nur_mit_Regionen_und_Kathedrale_und_ein_menschlicher_Kaiser_gewinnt() {
		f_NeuesSpiel();
		void regionen(int n) { for (int i = 2; i <= 80; i++) m.SetRegionOwner(i, i <= n ? 1 : 0); }
		regionen(3);
		m.CheckLevelUp();
		Assert.Equal(m.GetText(132), m.GetPlayerRang(1));
		regionen(10);
		m.CheckLevelUp();
		Assert.Equal(2, m.GetPlayerRangID(1));
		m.SetPlayerKathedrale(1, 1);
		m.CheckLevelUp();
		Assert.Equal(3, m.GetPlayerRangID(1));
		// Back down to one region, the rank ID stays 3: the rank does not fall.
		regionen(1);
		m.CheckLevelUp();
		Assert.Equal(3, m.GetPlayerRangID(1));
		regionen(25);
		m.SetPlayerKathedrale(1, 5);
		m.SetOwnerID(2);
		m.SetPlayerKathedrale(2, 5);
		for (int i = 26; i <= 50; i++) m.SetRegionOwner(i, 2);
		m.CheckLevelUp();
		Assert.Equal(6, m.GetPlayerRangID(2));
		Treiber.f_Frame();
		// With player 2 on turn, the check raises player 2 to rank 6 but no win text 226 appears.
		// With player 1 on turn, holding 25 regions and 5 cathedrals, the text does appear.
		Assert.False(f_ZeigtText(226));
		m.SetOwnerID(1);
		m.CheckLevelUp();
		Treiber.f_Frame();
		Assert.True(f_ZeigtText(226));
	}

	[Fact]
	public void Ziehen_schiebt_die_Karte_und_ist_kein_Klick() {
		f_NeuesSpiel();
		f_Klick(700, 440);
		// Dragging from (160, 160) to (60, 60) scrolls the map by (-100, -100) and selects no
		// region. Dragging back by +440 would give 340, but scroll x stops at 0.
		Treiber.f_Ziehen(160, 160, 60, 60);
		Assert.Equal(-100, m.GetMapScrollX());
		Assert.Equal(-100, m.GetMapScrollY());
		Assert.Equal(0, m.GetActiveRegion());
		Treiber.f_Ziehen(60, 60, 500, 500);
		Assert.Equal(0, m.GetMapScrollX());
	}

	[Fact]
	public void Die_Musik_spielt_ihre_Stuecke_der_Reihe_nach() {
		f_NeuesSpiel();
		Treiber.f_Warten(170);
		Assert.Equal(new[] { "music_001", "music_002", "music_003", "music_004", "music_005", "music_001" },
			AudioSource.gespielt.Where(n => n.StartsWith("music")).Take(6));
		//Klang und Stück 0 gibt es nicht: still, und das nächste Stück spielt danach
		m.SetGameState(4);
		Treiber.f_Warten(40);
		s.PlaySound(0, 1f);
		s.PlayMusic(0, 1f);
		Treiber.f_Warten(1);
		s.PlayMusic(1, 1f);
		Assert.Equal("music_001", AudioSource.gespielt.Last());
	}
}
