/*
 * Checks clicks on map regions and renderRegion's neighbour table. The neighbour cases fit rows of
 * 8 regions: region 10 touches 1 to 3 above it, 9 and 11 beside it, and 17 to 19 below it.
 */
using System.Linq;
using Xunit;

//Regionen auf der Karte: Klick, Angriffsziel, Nachbarn
public class renderRegionTests : spiel {
	[Fact]
	public void Ein_Klick_auf_die_Startregion_zeigt_sie_in_der_unteren_Leiste() {
		f_AmZug();
		Assert.Equal(1, m.GetActiveRegion());
		Assert.True(f_Zeigt(m.GetText(138)));
		Assert.True(f_Zeigt("50 / 200"));
		Assert.Contains("sound_click", UnityEngine.AudioSource.gespielt);
	}

	[Fact]
	public void Ein_Angriff_geht_nur_an_eine_Nachbarregion() {
		f_AmZug();
		f_Klick(960, 720);
		f_Klick(800, 160);
		Assert.Equal(0, g.GetAktivScreen());
		Assert.Equal(0, m.GetActiveAttackRegion());
		f_Klick(480, 160);
		Assert.Equal(1, g.GetAktivScreen());
		Assert.Equal(2, m.GetActiveAttackRegion());
		Assert.Equal(1, m.GetActiveRegion());
	}

	[Theory]
	[InlineData(1, new[] { 2, 9, 10 })]
	[InlineData(4, new[] { 3, 5, 11, 12, 13 })]
	[InlineData(10, new[] { 1, 2, 3, 9, 11, 17, 18, 19 })]
	public void Nachbarn_in_der_Ecke_am_Rand_und_innen(int region, int[] nachbarn) {
		r.f_NachbarRegion(region);
		// Ten slots are read and zeros dropped, so a corner region yields only three neighbours.
		Assert.Equal(nachbarn, Enumerable.Range(0, 10).Select(r.GetNachbarRegion).Where(n => n > 0).OrderBy(n => n));
	}
}
