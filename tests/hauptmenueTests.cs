/*
 * Checks the main menu, new-game setup and the win and loss screens by clicking at screen points
 * and searching the GUI calls of the last frame. The menu's buttons are found by texts 128, 129
 * and 130 and by their rects.
 */
using UnityEngine;
using Xunit;

//Hauptmenü, Einrichtung eines neuen Spiels, Sieg und Niederlage, Hinweise
public class hauptmenueTests : spiel {
	[Fact]
	public void Szene_startet_im_Hauptmenue_und_der_erste_Knopf_oeffnet_die_Einrichtung() {
		Assert.Contains(GUI.aufrufe, a => a.text == m.GetText(128) && a.rect.x == 690 && a.rect.y == 485);
		Assert.Contains(GUI.aufrufe, a => a.text == m.GetText(129) && a.rect.y == 565);
		Assert.Contains(GUI.aufrufe, a => a.text == m.GetText(130) && a.rect.y == 645);
		f_Klick(690, 500);
		Assert.True(f_ZeigtText(218));
		Assert.Contains(GUI.aufrufe, a => a.art == "TextField" && a.text == m.GetText(236));
	}

	[Fact]
	public void Einrichtung_nimmt_Namen_Mensch_oder_CPU_und_Schwierigkeit() {
		f_Klick(690, 500);
		f_Klick(200, 210);
		// The click at (200, 210) gives the name field the stub's keyboard focus, so the typed X
		// is appended to the default name, text 236.
		Treiber.f_Tippen("X");
		Assert.Equal(m.GetText(236) + "X", m.GetPlayerName(1));
		f_Klick(820, 400);
		Assert.Equal(1, m.GetPlayerMensch(3));
		f_Klick(820, 400);
		Assert.Equal(0, m.GetPlayerMensch(3));
		f_Klick(400, 640);
		Assert.Equal(2, m.GetSchwierigkeit());
		Assert.True(f_ZeigtText(283));
	}

	[Fact]
	public void Ohne_Menschen_startet_OK_nichts_und_Abbrechen_fuehrt_ins_Hauptmenue() {
		f_Klick(690, 500);
		// The click at (820, 200) flips player 1. Afterwards OK at (860, 670) keeps the setup open
		// (text 218) and starts nothing (no text 95), while (780, 670) goes back to the menu.
		f_Klick(820, 200);
		Assert.True(f_ZeigtText(219));
		f_Klick(860, 670);
		Assert.True(f_ZeigtText(218));
		Assert.False(f_ZeigtText(95));
		f_Klick(780, 670);
		Assert.Contains(GUI.aufrufe, a => a.text == m.GetText(128) && a.rect.x == 690);
	}

	[Fact]
	public void OK_startet_das_Spiel_mit_dem_ersten_menschlichen_Spieler() {
		f_Klick(690, 500);
		f_Klick(820, 200);
		f_Klick(820, 300);
		f_Klick(860, 670);
		Assert.Equal(2, m.GetOwnerID());
		Assert.Equal(15, g.GetAktivScreen());
		Assert.True(f_ZeigtText(95));
	}

	[Fact]
	public void Niederlage_und_Sieg_fuehren_wohin_ihre_Knoepfe_sagen() {
		f_AmZug();
		m.SetRegionOwner(1, 0);
		f_Klick(980, 600);
		Assert.True(f_ZeigtText(232));
		f_Klick(380, 470);
		Assert.Contains(GUI.aufrufe, a => a.text == m.GetText(128) && a.rect.x == 690);
		// Game state 9 shows the win text 226 directly. (380, 400) returns to play, seen by the
		// end-of-round button, and (380, 470) leads to the main menu.
		m.SetGameState(9);
		Treiber.f_Frame();
		Assert.True(f_ZeigtText(226));
		f_Klick(380, 400);
		Assert.Contains(GUI.aufrufe, a => a.text == "b_rundenende");
		m.SetGameState(9);
		f_Klick(380, 470);
		Assert.Contains(GUI.aufrufe, a => a.text == m.GetText(128) && a.rect.x == 690);
	}

	[Fact]
	public void Ein_Hinweis_zeigt_sich_nur_solange_die_Maus_darueber_steht() {
		f_AmZug();
		f_Klick(100, 20);
		Assert.True(f_ZeigtText(274));
		f_Klick(500, 300);
		Assert.False(f_ZeigtText(274));
	}
}
