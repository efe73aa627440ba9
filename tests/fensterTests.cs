/*
 * Drives the windows behind the left-hand buttons, the tutorial hint and a new round's battle
 * reports by clicking at screen points, then reads mainscript and updateGUI getters and the GUI
 * calls the stub recorded. Since spiel's f_Klick ends with one more frame, GUI.aufrufe then holds
 * only the frame after the release. In these windows the button at (620, 440) confirms and the one
 * at (700, 440) closes without change.
 */
using UnityEngine;
using Xunit;

//Die Fenster der linken Knöpfe, das Tutorial und die Schlachten einer neuen Runde
public class fensterTests : spiel {
	[Fact]
	public void Kornkammer_setzt_die_Ration_und_Abbrechen_laesst_sie() {
		f_AmZug();
		f_Klick(40, 230);
		Assert.Equal(2, g.GetAktivScreen());
		f_Klick(502, 330);
		Assert.True(f_Zeigt("175"));
		f_Klick(620, 440);
		Assert.Equal(7, m.GetPlayerKornZugewiesen(1));
		f_Klick(40, 230);
		f_Klick(330, 330);
		f_Klick(700, 440);
		Assert.Equal(0, g.GetAktivScreen());
		Assert.Equal(7, m.GetPlayerKornZugewiesen(1));
	}

	[Fact]
	public void Finanzen_setzt_die_Steuern_und_zeigt_was_sie_bringen() {
		f_AmZug();
		f_Klick(40, 300);
		Assert.Equal(10, g.GetAktivScreen());
		Assert.True(f_Zeigt("-50"));
		Assert.True(f_Zeigt("-30"));
		f_Klick(502, 290);
		Assert.True(f_Zeigt("+175"));
		// Closing discards the +175 choice and keeps the starting tax of 2.
		f_Klick(700, 440);
		Assert.Equal(2, m.GetPlayerSteuern(1));
		f_Klick(40, 300);
		f_Klick(502, 290);
		f_Klick(620, 440);
		Assert.Equal(7, m.GetPlayerSteuern(1));
	}

	[Fact]
	public void Regionen_waehlt_eine_eigene_Region_und_schiebt_die_Karte_hin() {
		f_AmZug();
		// Region 20 is handed to player 1 so that the regions window can list it.
		m.SetRegionOwner(20, 1);
		f_Klick(40, 160);
		Assert.Equal(6, g.GetAktivScreen());
		f_Klick(400, 259);
		Assert.Equal(20, m.GetActiveRegion());
		Assert.Equal(-608, m.GetMapScrollX());
		Assert.Equal(-740, m.GetMapScrollY());
		Assert.Equal(0, g.GetAktivScreen());
	}

	[Fact]
	public void Militaer_zeigt_Besatzungen_Armeen_unterwegs_und_Sold() {
		f_AmZug();
		m.SetRegionSoldatenPlayer1(2, 5);
		f_Klick(40, 370);
		Assert.Equal(11, g.GetAktivScreen());
		// "10 / 2" is region 1's garrison from f_AmZug, 10 soldiers and 2 cannons. "5 / 0" is the
		// 5 soldiers marching to region 2, one row 24 px lower.
		Assert.Contains(GUI.aufrufe, a => a.text == "10 / 2" && a.rect.y == 225);
		Assert.Contains(GUI.aufrufe, a => a.text == "5 / 0" && a.rect.y == 249);
		Assert.True(f_Zeigt("-75"));
		f_Klick(700, 440);
		Assert.Equal(0, g.GetAktivScreen());
	}

	[Fact]
	public void Kaufen_nie_mehr_als_das_Gold_reicht() {
		f_AmZug();
		f_Klick(40, 440);
		f_Klick(330, 210);
		Assert.Equal(13, g.GetAktivScreen());
		f_Klick(609, 260);
		m.SetPlayerGold(1, 600);
		f_Klick(620, 440);
		Assert.Equal(13, g.GetAktivScreen());
		Assert.Equal(600, m.GetPlayerGold(1));
		// With 3000 gold, the choice at (609, 260) buys 500 grain for 1000 gold: gold goes 3000 →
		// 2000 and the store 1000 → 1500. With 600 gold the same choice was refused.
		m.SetPlayerGold(1, 3000);
		f_Klick(620, 440);
		Assert.Equal(2000, m.GetPlayerGold(1));
		Assert.Equal(1500f, m.GetPlayerKornkammer(1));
		Assert.Equal(12, g.GetAktivScreen());
	}

	[Fact]
	public void Verkaufen_nie_mehr_als_der_Vorrat() {
		f_AmZug();
		f_Klick(40, 440);
		Assert.Equal(12, g.GetAktivScreen());
		f_Klick(330, 290);
		Assert.Equal(14, g.GetAktivScreen());
		// Grain is cut to 50 first, so the sale can take no more than that. Both stocks end at 0.
		m.SetPlayerKornkammer(1, 50);
		f_Klick(609, 260);
		f_Klick(609, 360);
		f_Klick(620, 440);
		Assert.Equal(3000 + 50 + 300, m.GetPlayerGold(1));
		Assert.Equal(0f, m.GetPlayerKornkammer(1));
		Assert.Equal(0, m.GetPlayerEisen(1));
		Assert.Equal(12, g.GetAktivScreen());
		f_Klick(700, 440);
		Assert.Equal(0, g.GetAktivScreen());
	}

	[Fact]
	public void Kaiser_zeigt_den_naechsten_Rang_und_die_Kathedrale_baut_nur_mit_Gold() {
		f_AmZug();
		f_Klick(40, 510);
		Assert.Equal(16, g.GetAktivScreen());
		// Text 236 is the default player name.
		Assert.True(f_Zeigt(m.GetText(131) + " " + m.GetText(236)));
		Assert.True(f_ZeigtText(132));
		Assert.True(f_Zeigt("1 / 3"));
		// The cathedral costs 2000 here: gold goes 3000 → 1000. The second try then fails and
		// leaves window 18 open.
		f_Klick(330, 420);
		Assert.Equal(18, g.GetAktivScreen());
		f_Klick(620, 440);
		Assert.Equal(1, m.GetPlayerKathedrale(1));
		Assert.Equal(1000, m.GetPlayerGold(1));
		Assert.Equal(16, g.GetAktivScreen());
		f_Klick(330, 420);
		f_Klick(620, 440);
		Assert.Equal(1, m.GetPlayerKathedrale(1));
		Assert.Equal(18, g.GetAktivScreen());
		f_Klick(700, 440);
		Assert.Equal(16, g.GetAktivScreen());
	}

	[Fact]
	public void Beenden_verlaesst_das_Spiel_oder_geht_zurueck() {
		f_AmZug();
		f_Klick(30, 30);
		Assert.Equal(17, g.GetAktivScreen());
		f_Klick(700, 440);
		Assert.Equal(0, g.GetAktivScreen());
		f_Klick(30, 30);
		f_Klick(330, 290);
		Assert.Equal(0, g.GetAktivScreen());
		Assert.Contains(GUI.aufrufe, a => a.text == m.GetText(128) && a.rect.x == 690);
	}

	[Fact]
	public void Ein_Hinweis_des_Tutorials_zeigt_sich_bis_zu_seinem_OK_und_nie_wieder() {
		f_NeuesSpiel(1);
		// SetTutorial(1) runs only after f_NeuesSpiel's clicks, so a frame is needed before the
		// hint is drawn.
		Treiber.f_Frame();
		Assert.True(f_ZeigtText(109));
		f_Klick(750, 530);
		Assert.False(f_ZeigtText(109));
		Assert.Equal(15, g.GetAktivScreen());
		g.SetAktivScreen(0);
		g.SetAktivScreen(15);
		Treiber.f_Frame();
		Assert.False(f_ZeigtText(109));
	}

	[Fact]
	public void Eine_neue_Runde_zeigt_ihre_Schlachten_und_eine_leere_Region_wechselt_den_Besitzer() {
		f_AmZug();
		m.SetRegionSoldaten(2, 0);
		m.SetRegionKanonen(2, 0);
		m.SetRegionSoldatenPlayer1(2, 5);
		AudioSource.gespielt.Clear();
		g.f_BerechneRunde();
		Treiber.f_Frame();
		Assert.Equal(2, m.GetRunde());
		Assert.True(f_Zeigt(m.GetText(26) + " " + m.GetText(139)));
		Assert.Contains("sound_fanfare", AudioSource.gespielt);
		// The first close leads to the battle in region 2. No defenders remain there, so the 5
		// arriving soldiers take it. The second close leaves no battle region current.
		f_Klick(700, 440);
		Assert.True(f_ZeigtText(29));
		Assert.Contains("sound_fight", AudioSource.gespielt);
		Assert.Equal(1, m.GetRegionOwner(2));
		Assert.Equal(5, m.GetRegionSoldaten(2));
		f_Klick(700, 440);
		Assert.Equal(0, g.GetAktKampfRegion());
	}
}
