/*
 * Plays single turns through clicks and direct updateGUI calls: the windows that open a turn,
 * building, recruiting, attacks, the end of a round, battles, the resource step and the drawn map
 * tiles. Expected numbers start from f_AmZug's state, where player 1 has 3000 gold and 1000 grain,
 * and region 1 holds 10 soldiers and 2 cannons. Where chance matters, Random.InitState fixes the
 * seed right before the call.
 */
using System.Linq;
using UnityEngine;
using Xunit;

//Was updateGUI, renderMap und sound schon konnten: ein Zug, Bauen, Rekrutieren, Angriff, Schlacht, Ressourcen, Karte
public class spielablaufTests : spiel {
	[Fact]
	public void Am_Anfang_eines_Zuges_folgen_die_Fenster_15_3_und_9_und_Runde_1_ueberspringt_3_und_9() {
		f_NeuesSpiel();
		f_Klick(700, 440);
		Assert.Equal(0, g.GetAktivScreen());
		// Round 2 is set and window 15 reopened by hand, so a later turn is reached without
		// playing a round. The same button then walks through windows 15, 3, 9 and 0.
		m.SetRunde(2);
		g.SetAktivScreen(15);
		f_Klick(700, 440);
		Assert.Equal(3, g.GetAktivScreen());
		f_Klick(700, 440);
		Assert.Equal(9, g.GetAktivScreen());
		f_Klick(700, 440);
		Assert.Equal(0, g.GetAktivScreen());
	}

	[Fact]
	public void Bauen_kostet_seinen_Preis_ohne_Gold_baut_es_nichts_und_Abreissen_leert_den_Platz() {
		f_AmZug();
		f_Klick(360, 700);
		Assert.Equal(4, g.GetAktivScreen());
		// The choice at (380, 325) puts building 4 in slot 1 for 1500 gold: 3000 → 1500.
		f_Klick(380, 325);
		f_Klick(620, 440);
		Assert.Equal(4, m.GetRegionSlot(1, 1));
		Assert.Equal(1500, m.GetPlayerGold(1));
		m.SetPlayerGold(1, 100);
		f_Klick(450, 700);
		f_Klick(620, 440);
		Assert.Equal(0, m.GetRegionSlot(1, 2));
		Assert.Equal(4, g.GetAktivScreen());
		f_Klick(700, 440);
		f_Klick(360, 700);
		Assert.Equal(5, g.GetAktivScreen());
		f_Klick(620, 440);
		Assert.Equal(0, m.GetRegionSlot(1, 1));
	}

	[Fact]
	public void Rekrutieren_braucht_eine_Kaserne_und_nie_mehr_als_das_Gold() {
		f_AmZug();
		m.SetRegionSlot(1, 1, 4);
		f_Klick(880, 720);
		Assert.Equal(7, g.GetAktivScreen());
		Assert.True(f_ZeigtText(25));
		// The choice at (640, 320) recruits 20 soldiers at 100 each: soldiers go 10 → 30 and gold
		// 3000 → 1000, while cannons stay at 2.
		f_Klick(640, 320);
		f_Klick(620, 440);
		Assert.Equal(30, m.GetRegionSoldaten(1));
		Assert.Equal(1000, m.GetPlayerGold(1));
		Assert.Equal(2, m.GetRegionKanonen(1));
		// With 250 gold the same choice is cut to 2 soldiers for 200, leaving 50.
		m.SetPlayerGold(1, 250);
		f_Klick(880, 720);
		f_Klick(640, 320);
		f_Klick(620, 440);
		Assert.Equal(32, m.GetRegionSoldaten(1));
		Assert.Equal(50, m.GetPlayerGold(1));
		// With building 5 in slot 2, the choice at (640, 380) buys 2 cannons: gold goes 5000 →
		// 4400 and iron 45 → 5, so each costs 300 gold and 20 iron.
		m.SetRegionSlot(1, 2, 5);
		m.SetPlayerGold(1, 5000);
		m.SetPlayerEisen(1, 45);
		f_Klick(880, 720);
		f_Klick(640, 380);
		f_Klick(620, 440);
		Assert.Equal(4, m.GetRegionKanonen(1));
		Assert.Equal((4400, 5), (m.GetPlayerGold(1), m.GetPlayerEisen(1)));
	}

	[Fact]
	public void Angriff_schickt_die_gewaehlten_Truppen_und_Abbrechen_nichts() {
		f_AmZug();
		f_Klick(960, 720);
		f_Klick(480, 160);
		f_Klick(659, 320);
		f_Klick(620, 440);
		Assert.Equal(0, m.GetRegionSoldaten(1));
		Assert.Equal(10, m.GetRegionSoldatenPlayer1(2));
		Assert.Equal(2, m.GetRegionKanonen(1));
		Assert.Equal(0, g.GetAktivScreen());
		f_Klick(960, 720);
		f_Klick(480, 160);
		f_Klick(659, 380);
		f_Klick(700, 440);
		Assert.Equal(2, m.GetRegionKanonen(1));
		Assert.Equal(0, m.GetRegionKanonenPlayer1(2));
		Assert.Equal(0, m.GetActiveAttackRegion());
	}

	[Fact]
	public void Rundenende_laesst_die_CPU_bauen_und_beginnt_eine_neue_Runde() {
		f_AmZug();
		foreach (int i in new[] { 7, 12, 25 }) m.SetRegionSlot(i, 4, 4);
		f_Klick(980, 600);
		Assert.True(m.GetRegionSoldaten(7) + m.GetRegionSoldaten(12) + m.GetRegionSoldaten(25) > 30);
		Assert.Equal(2, m.GetRunde());
		Assert.Equal(1, m.GetOwnerID());
		Assert.Equal(1, m.GetRegionSlot(7, 1));
		Assert.Equal(2, m.GetRegionSlot(12, 3));
		Treiber.f_Warten(2);
		Assert.Equal(15, g.GetAktivScreen());
		//Samen 16: beide Regionen der CPU schicken ihre Armee in dieselbe Region
		for (int i = 1; i <= 80; i++) { m.SetRegionSoldatenPlayer2(i, 0); m.SetRegionKanonenPlayer2(i, 0); }
		foreach (int i in new[] { 79, 80 }) { m.SetRegionOwner(i, 2); m.SetRegionSoldaten(i, 20); m.SetRegionKanonen(i, 3); }
		m.SetPlayerGold(2, 0);
		m.SetOwnerID(2);
		UnityEngine.Random.InitState(16);
		g.f_BerechneKI();
		Assert.Equal((40, 6), (Enumerable.Range(1, 80).Sum(m.GetRegionSoldatenPlayer2), Enumerable.Range(1, 80).Sum(m.GetRegionKanonenPlayer2)));
	}

	[Fact]
	public void Wer_eine_Region_erobert_erhaelt_halbe_Bevoelkerung_leere_Plaetze_und_seine_Ueberlebenden() {
		f_NeuesSpiel();
		m.SetRegionOwner(2, 2);
		m.SetRegionSoldaten(2, 0);
		m.SetRegionKanonen(2, 0);
		m.SetRegionBevoelkerung(2, 9);
		m.SetRegionSlot(2, 1, 1);
		m.SetRegionSoldatenPlayer1(2, 3);
		m.SetRegionKanonenPlayer1(2, 1);
		// With no defenders in region 2, player 1's 3 soldiers and 1 cannon take it. The
		// population of 9 becomes 5, slot 1 is cleared, and the attackers become the garrison.
		g.f_BerechneKampf(2);
		Assert.Equal(1, m.GetRegionOwner(2));
		Assert.Equal(5, m.GetRegionBevoelkerung(2));
		Assert.Equal(0, m.GetRegionSlot(2, 1));
		Assert.Equal((3, 1), (m.GetRegionSoldaten(2), m.GetRegionKanonen(2)));
		m.SetRegionSoldatenPlayer1(1, 4);
		m.SetRegionKanonenPlayer1(1, 1);
		// In player 1's own region the arrivals join the garrison: 10 + 4 soldiers and 2 + 1
		// cannons give (14, 3).
		g.f_BerechneKampf(1);
		Assert.Equal((14, 3), (m.GetRegionSoldaten(1), m.GetRegionKanonen(1)));
		foreach (int i in new[] { 1, 2 })
			Assert.Equal(0, m.GetRegionSoldatenPlayer1(i) + m.GetRegionKanonenPlayer1(i) + m.GetRegionSoldatenPlayer2(i) + m.GetRegionKanonenPlayer2(i));
	}

	[Fact]
	public void Soldaten_von_Spieler_3_koennen_Kanonen_hinter_einer_Stadtmauer_schlagen() {
		f_NeuesSpiel();
		m.SetRegionSlot(5, 1, 6);
		m.SetRegionSoldaten(5, 0);
		m.SetRegionKanonen(5, 1);
		m.SetRegionSoldatenPlayer3(5, 50);
		g.f_BerechneKampf(5);
		Assert.Equal(3, m.GetRegionOwner(5));
		Assert.Equal(0, m.GetRegionSoldatenPlayer3(5));
	}

	//Samen 3: kein Ereignis in f_Calc_Ressources
	void f_Runde(int wetter) {
		m.SetRegionWetter(1, wetter);
		UnityEngine.Random.InitState(3);
		g.f_Calc_Ressources();
	}

	[Fact]
	public void Ressourcen_aus_Steuern_Feldern_Markt_und_Mine_weniger_Sold_und_Korn() {
		f_AmZug();
		m.SetSchwierigkeit(2);
		m.SetRegionSlot(1, 1, 1);
		m.SetRegionSlot(1, 2, 2);
		m.SetRegionSlot(1, 3, 3);
		// From 3000 gold and 1000 grain, one round with weather 0 should give 3000 + 50 + 250 - 50
		// - 30 = 3220 gold, 1000 - 100 + 300 = 1200 grain and 150 iron.
		f_Runde(0);
		Assert.Equal(3000 + 50 + 250 - 50 - 30, m.GetPlayerGold(1));
		Assert.Equal(1000f - 100 + 300, m.GetPlayerKornkammer(1));
		Assert.Equal(150, m.GetPlayerEisen(1));
		m.SetPlayerKornkammer(1, 30);
		f_Runde(1);
		Assert.Equal(5f + 100, m.GetPlayerKornkammer(1));
		m.SetOwnerID(2);
		m.SetRegionSlot(7, 1, 1);
		f_Runde(0);
		Assert.Equal(1000f - 100 + 900, m.GetPlayerKornkammer(2));
	}

	[Fact]
	public void Ressourcen_halten_Bevoelkerung_zwischen_1_und_Maximum_und_nichts_unter_0() {
		f_AmZug();
		m.SetRegionBevoelkerung(1, 200);
		m.SetPlayerZufriedenheit(1, 100);
		m.SetPlayerKornZugewiesen(1, 10);
		f_Runde(0);
		Assert.Equal(200, m.GetRegionBevoelkerung(1));
		m.SetRegionBevoelkerung(1, 1);
		m.SetPlayerZufriedenheit(1, 0);
		m.SetPlayerGold(1, 0);
		m.SetPlayerKornkammer(1, -100);
		m.SetPlayerEisen(1, -100);
		f_Runde(0);
		Assert.Equal(1, m.GetRegionBevoelkerung(1));
		Assert.Equal((0, 0f, 0), (m.GetPlayerGold(1), m.GetPlayerKornkammer(1), m.GetPlayerEisen(1)));
		//ein Einwanderer, aber keine Region, die ihn aufnimmt
		m.SetRegionOwner(1, 0);
		m.SetPlayerZufriedenheit(1, 100);
		// The run gets a 5 s limit, so a step that never returns fails the test instead of hanging
		// it.
		Assert.True(System.Threading.Tasks.Task.Run(() => f_Runde(0)).Wait(5000));
	}

	[Fact]
	public void Die_Karte_zeichnet_die_Kacheln_auf_dem_Bildschirm() {
		f_NeuesSpiel();
		string[] kacheln(int[] spalten, int[] zeilen) {
			// Tile names are map_ plus column + row × 11 + 1; for example, column 1, row 1 gives
			// map_13.
			return zeilen.SelectMany(j => spalten.Select(i => "Map/map_" + (i + j * 11 + 1))).OrderBy(n => n).ToArray();
		}
		string[] gezeichnet() {
			Treiber.f_Frame();
			return GUI.aufrufe.Where(a => a.text.StartsWith("Map/")).Select(a => a.text).OrderBy(n => n).ToArray();
		}
		// At scroll (0, 0), columns 0 to 3 and rows 0 to 2 are drawn. At (-300, -300), columns 1
		// to 5 and rows 1 to 3 are drawn.
		Assert.Equal(kacheln(new[] { 0, 1, 2, 3 }, new[] { 0, 1, 2 }), gezeichnet());
		m.SetMapScrollX(-300);
		m.SetMapScrollY(-300);
		Assert.Equal(kacheln(new[] { 1, 2, 3, 4, 5 }, new[] { 1, 2, 3 }), gezeichnet());
	}
}
