public partial class updateGUI : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Draws the build menu and handles its input in the same call, so it has to run during Unity's
	/// OnGUI like any UnityEngine.GUI code. Six building choices sit in a 3x2 grid, and a details
	/// panel describes the chosen one. OK buys the chosen building for the region slot aktivSlot,
	/// and Cancel leaves without changes. aktivBau holds the chosen building as 1 to 6; aktivScreen
	/// set to 0 closes the menu.
	/// </summary>
	public void f_RenderBauScreen () {
		// aktivBau 0 means nothing is chosen yet. Defaulting it to 1 means the details panel and
		// the OK handler always have a building to work with. On first opening, the Kornfeld
		// details are shown.
		if (aktivBau == 0) {
			aktivBau = 1;
		}
		
		_renderRegion.RenderSprite(256,60, gfxMenue512.width,gfxMenue512.height, gfxMenue512,102, col_standard);
		// The six slot frames sit at x 351, 471 and 591 and at y 196 and 296, so columns are 120
		// px apart and rows 100 px apart. Each building icon below is drawn 4 px inside its frame,
		// for example a frame at 351,196 holds an icon at 355,200.
		_renderRegion.RenderSprite(351,196, guiSlot.width,guiSlot.height, guiSlot,103, col_standard);
		_renderRegion.RenderSprite(471,196, guiSlot.width,guiSlot.height, guiSlot,103, col_standard);
		_renderRegion.RenderSprite(591,196, guiSlot.width,guiSlot.height, guiSlot,103, col_standard);
		_renderRegion.RenderSprite(351,296, guiSlot.width,guiSlot.height, guiSlot,103, col_standard);
		_renderRegion.RenderSprite(471,296, guiSlot.width,guiSlot.height, guiSlot,103, col_standard);
		_renderRegion.RenderSprite(591,296, guiSlot.width,guiSlot.height, guiSlot,103, col_standard);
		
		// Each icon is tinted red when the owner's gold is below that building's cost, otherwise
		// it uses col_standard. For example, with 40 gold and a cost of 50 the icon is red. The
		// same gold-versus-cost comparison is repeated in the details panel and again in the OK
		// handler.
		if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) >= _mainscript.GetKostenKornfeld()) {
			_renderRegion.RenderSprite(355,200, gfxKornfeld.width,gfxKornfeld.height, gfxKornfeld,104, col_standard);
		} else {
			_renderRegion.RenderSprite(355,200, gfxKornfeld.width,gfxKornfeld.height, gfxKornfeld,104, UnityEngine.Color.red);
		}
		if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) >= _mainscript.GetKostenMarktplatz()) {
			_renderRegion.RenderSprite(475,200, gfxMarktplatz.width,gfxMarktplatz.height, gfxMarktplatz,104, col_standard);
		} else {
			_renderRegion.RenderSprite(475,200, gfxMarktplatz.width,gfxMarktplatz.height, gfxMarktplatz,104, UnityEngine.Color.red);
		}
		if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) >= _mainscript.GetKostenEisenmine()) {
			_renderRegion.RenderSprite(595,200, gfxEisenmine.width,gfxEisenmine.height, gfxEisenmine,104, col_standard);
		} else {
			_renderRegion.RenderSprite(595,200, gfxEisenmine.width,gfxEisenmine.height, gfxEisenmine,104, UnityEngine.Color.red);
		}
		if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) >= _mainscript.GetKostenKaserne()) {
			_renderRegion.RenderSprite(355,300, gfxKaserne.width,gfxKaserne.height, gfxKaserne,104, col_standard);
		} else {
			_renderRegion.RenderSprite(355,300, gfxKaserne.width,gfxKaserne.height, gfxKaserne,104, UnityEngine.Color.red);
		}
		if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) >= _mainscript.GetKostenGiesserei()) {
			_renderRegion.RenderSprite(475,300, gfxGiesserei.width,gfxGiesserei.height, gfxGiesserei,104, col_standard);
		} else {
			_renderRegion.RenderSprite(475,300, gfxGiesserei.width,gfxGiesserei.height, gfxGiesserei,104,UnityEngine.Color.red);
		}
		if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) >= _mainscript.GetKostenStadtmauer()) {
			_renderRegion.RenderSprite(595,300, gfxStadtmauer.width,gfxStadtmauer.height, gfxStadtmauer,104, col_standard);
		} else {
			_renderRegion.RenderSprite(595,300, gfxStadtmauer.width,gfxStadtmauer.height, gfxStadtmauer,104, UnityEngine.Color.red);
		}
		
		// An empty box sits behind the three details rows drawn further down at y 400 to 460.
		UnityEngine.GUI.Label (new UnityEngine.Rect (290, 393, 305, 97), "" , "box");
		// The colours are reset to white so that the labels and buttons drawn after this are not
		// tinted by colours left from earlier GUI calls.
		UnityEngine.GUI.contentColor = UnityEngine.Color.white;
		UnityEngine.GUI.color = UnityEngine.Color.white;
		// Marks which of five slots (1 to 5) is the target, at x 336 plus 90 per step along y 682.
		// For example, slot 3 gives x 516. Any other aktivSlot value draws no marker.
		switch (aktivSlot) {
			case 1: _renderRegion.RenderSprite(336,682, slot_select.width,slot_select.height, slot_select,105, col_standard); break;
			case 2: _renderRegion.RenderSprite(426,682, slot_select.width,slot_select.height, slot_select,105, col_standard); break;
			case 3: _renderRegion.RenderSprite(516,682, slot_select.width,slot_select.height, slot_select,105, col_standard); break;
			case 4: _renderRegion.RenderSprite(606,682, slot_select.width,slot_select.height, slot_select,105, col_standard); break;
			case 5: _renderRegion.RenderSprite(696,682, slot_select.width,slot_select.height, slot_select,105, col_standard); break;
		}
		
		// The invisible buttons use null_image when idle and sit 4 px further in than each icon. A
		// click sets aktivBau to 1 to 6 in grid order, from top-left to bottom-right, and plays a
		// sound. Several clicks in one pass would leave the last one in aktivBau.
		if (f_ButtonSize(359,204, slot_select_down.width,slot_select_down.height, null_image,slot_select_down,151) > 0) {
			aktivBau = 1;
			_sound.PlaySound(1,1);
		}
		if (f_ButtonSize(479,204, slot_select_down.width,slot_select_down.height, null_image,slot_select_down,151) > 0) {
			aktivBau = 2;
			_sound.PlaySound(1,1);
		}
		if (f_ButtonSize(599,204, slot_select_down.width,slot_select_down.height, null_image,slot_select_down,151) > 0) {
			aktivBau = 3;
			_sound.PlaySound(1,1);
		}
		if (f_ButtonSize(359,304, slot_select_down.width,slot_select_down.height, null_image,slot_select_down,151) > 0) {
			aktivBau = 4;
			_sound.PlaySound(1,1);
		}
		if (f_ButtonSize(479,304, slot_select_down.width,slot_select_down.height, null_image,slot_select_down,151) > 0) {
			aktivBau = 5;
			_sound.PlaySound(1,1);
		}
		// This last button takes a fixed 70x70 size instead of the slot_select_down dimensions
		// used by the other five.
		if (f_ButtonSize(599,304, 70,70, null_image,slot_select_down,151) > 0) {
			aktivBau = 6;
			_sound.PlaySound(1,1);
		}
		
		// The menu title is drawn with GetText(7); the colour reset after it keeps the details
		// rows white.
		UnityEngine.GUI.Label (new UnityEngine.Rect (300, 150, 420, 25), _mainscript.GetText(7), "Box");
		UnityEngine.GUI.contentColor = UnityEngine.Color.white;
		UnityEngine.GUI.color = UnityEngine.Color.white;
		// The details panel depends on aktivBau. Row one holds the building's name text, which is
		// GetText index aktivBau minus 1. Row two holds text 8 with the cost, and row three
		// differs by case. Values outside 1 to 6 draw no details.
		switch (aktivBau) {
			case 1: // Kornfeld
				UnityEngine.GUI.Label (new UnityEngine.Rect (300, 400, 400, 70), _mainscript.GetText(0));
				UnityEngine.GUI.Label (new UnityEngine.Rect (300, 430, 400, 70), _mainscript.GetText(8));
				UnityEngine.GUI.Label (new UnityEngine.Rect (300, 460, 400, 70), _mainscript.GetText(9));
				// Only the cost label turns red when the building is unaffordable. contentColor is
				// set back to white on the next line so the row-three label is not red as well.
				if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) < _mainscript.GetKostenKornfeld()) UnityEngine.GUI.contentColor = UnityEngine.Color.red;
				UnityEngine.GUI.Label (new UnityEngine.Rect (420, 430, 400, 70), _mainscript.GetKostenKornfeld().ToString());
				UnityEngine.GUI.contentColor = UnityEngine.Color.white;
				// For cases 1 to 3, row three shows text 9 with the value from GetKorn, GetGold or
				// GetEisen. Cases 4 to 6 instead show a single text (12, 13 or 14) and no second
				// icon.
				UnityEngine.GUI.Label (new UnityEngine.Rect (420, 460, 400, 70), _mainscript.GetKorn().ToString());
				
				// The highlight is drawn at the same position as this building's button, which
				// shows which grid entry is selected.
				_renderRegion.RenderSprite(359,204, slot_select.width,slot_select.height, slot_select,152, col_standard);
				// The icons sit at x 390, between the row texts at x 300 and the numbers at x 420.
				// Each is drawn 5 px above its row.
				UnityEngine.GUI.Label (new UnityEngine.Rect (390, 425, icon_gold.width, icon_gold.height), icon_gold, "none");
				UnityEngine.GUI.Label (new UnityEngine.Rect (390, 455, icon_korn.width, icon_korn.height), icon_korn, "none");
			break;
			case 2: // Marktplatz
				UnityEngine.GUI.Label (new UnityEngine.Rect (300, 400, 400, 70), _mainscript.GetText(1));
				UnityEngine.GUI.Label (new UnityEngine.Rect (300, 430, 400, 70), _mainscript.GetText(8));
				UnityEngine.GUI.Label (new UnityEngine.Rect (300, 460, 400, 70), _mainscript.GetText(9));
				if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) < _mainscript.GetKostenMarktplatz()) UnityEngine.GUI.contentColor = UnityEngine.Color.red;
				UnityEngine.GUI.Label (new UnityEngine.Rect (420, 430, 400, 70), _mainscript.GetKostenMarktplatz().ToString());
				UnityEngine.GUI.contentColor = UnityEngine.Color.white;
				UnityEngine.GUI.Label (new UnityEngine.Rect (420, 460, 400, 70), _mainscript.GetGold().ToString());
				
				_renderRegion.RenderSprite(479,204, slot_select.width,slot_select.height, slot_select,152, col_standard);
				UnityEngine.GUI.Label (new UnityEngine.Rect (390, 425, icon_gold.width, icon_gold.height), icon_gold, "none");
				UnityEngine.GUI.Label (new UnityEngine.Rect (390, 455, icon_korn.width, icon_korn.height), icon_gold, "none");
			break;
			case 3: // Eisenmine
				UnityEngine.GUI.Label (new UnityEngine.Rect (300, 400, 400, 70), _mainscript.GetText(2));
				UnityEngine.GUI.Label (new UnityEngine.Rect (300, 430, 400, 70), _mainscript.GetText(8));
				UnityEngine.GUI.Label (new UnityEngine.Rect (300, 460, 400, 70), _mainscript.GetText(9));
				if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) < _mainscript.GetKostenEisenmine()) UnityEngine.GUI.contentColor = UnityEngine.Color.red;
				UnityEngine.GUI.Label (new UnityEngine.Rect (420, 430, 400, 70), _mainscript.GetKostenEisenmine().ToString());
				UnityEngine.GUI.contentColor = UnityEngine.Color.white;
				UnityEngine.GUI.Label (new UnityEngine.Rect (420, 460, 400, 70), _mainscript.GetEisen().ToString());
				
				_renderRegion.RenderSprite(599,204, slot_select.width,slot_select.height, slot_select,152, col_standard);
				UnityEngine.GUI.Label (new UnityEngine.Rect (390, 425, icon_gold.width, icon_gold.height), icon_gold, "none");
				UnityEngine.GUI.Label (new UnityEngine.Rect (390, 455, icon_korn.width, icon_korn.height), icon_eisen, "none");
			break;
			case 4: // Kaserne
				// From here on, row three carries only descriptive text, so only the gold icon is
				// drawn for cases 4 to 6.
				UnityEngine.GUI.Label (new UnityEngine.Rect (300, 400, 400, 70), _mainscript.GetText(3));
				UnityEngine.GUI.Label (new UnityEngine.Rect (300, 430, 400, 70), _mainscript.GetText(8));
				if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) < _mainscript.GetKostenKaserne()) UnityEngine.GUI.contentColor = UnityEngine.Color.red;
				UnityEngine.GUI.Label (new UnityEngine.Rect (420, 430, 400, 70), _mainscript.GetKostenKaserne().ToString());
				UnityEngine.GUI.contentColor = UnityEngine.Color.white;
				UnityEngine.GUI.Label (new UnityEngine.Rect (300, 460, 400, 70), _mainscript.GetText(12));
							
				_renderRegion.RenderSprite(359,304, slot_select.width,slot_select.height, slot_select,152, col_standard);
				UnityEngine.GUI.Label (new UnityEngine.Rect (390, 425, icon_gold.width, icon_gold.height), icon_gold, "none");
			break;
			case 5: // Gießerei
				UnityEngine.GUI.Label (new UnityEngine.Rect (300, 400, 400, 70), _mainscript.GetText(4));
				UnityEngine.GUI.Label (new UnityEngine.Rect (300, 430, 400, 70), _mainscript.GetText(8));
				if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) < _mainscript.GetKostenGiesserei()) UnityEngine.GUI.contentColor = UnityEngine.Color.red;
				UnityEngine.GUI.Label (new UnityEngine.Rect (420, 430, 400, 70), _mainscript.GetKostenGiesserei().ToString());
				UnityEngine.GUI.contentColor = UnityEngine.Color.white;
				UnityEngine.GUI.Label (new UnityEngine.Rect (300, 460, 400, 70), _mainscript.GetText(13));
				
				_renderRegion.RenderSprite(479,304, slot_select.width,slot_select.height, slot_select,152, col_standard);
				UnityEngine.GUI.Label (new UnityEngine.Rect (390, 425, icon_gold.width, icon_gold.height), icon_gold, "none");
			break;
			case 6: // Stadtmauer
				UnityEngine.GUI.Label (new UnityEngine.Rect (300, 400, 400, 70), _mainscript.GetText(5));
				UnityEngine.GUI.Label (new UnityEngine.Rect (300, 430, 400, 70), _mainscript.GetText(8));
				if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) < _mainscript.GetKostenStadtmauer()) UnityEngine.GUI.contentColor = UnityEngine.Color.red;
				UnityEngine.GUI.Label (new UnityEngine.Rect (420, 430, 400, 70), _mainscript.GetKostenStadtmauer().ToString());
				UnityEngine.GUI.contentColor = UnityEngine.Color.white;
				UnityEngine.GUI.Label (new UnityEngine.Rect (300, 460, 400, 70), _mainscript.GetText(14));
				
				_renderRegion.RenderSprite(599,304, slot_select.width,slot_select.height, slot_select,152, col_standard);
				UnityEngine.GUI.Label (new UnityEngine.Rect (390, 425, icon_gold.width, icon_gold.height), icon_gold, "none");
			break;
		}
		// OK checks affordability again at the moment of the click, because gold may have changed
		// since the icons were tinted. On success, aktivBau is stored as the building id in slot
		// aktivSlot of the active region, the cost is subtracted, and the menu closes. On failure,
		// only the sound plays and the menu stays open. For example, with 120 gold and a cost of
		// 50, the slot is set and 70 gold remains.
		if (f_Button (600,420, b_ok,b_ok_down, 151) > 0) { // Ok
			// Each case has the same shape and differs only in which cost getter it calls. A new
			// building type needs a matching case here as well as in the details and icon code
			// above.
			switch (aktivBau) {
				case 1: // Kornfeld
					if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) >= _mainscript.GetKostenKornfeld()) {
						_mainscript.SetRegionSlot(_mainscript.GetActiveRegion(),aktivSlot,aktivBau);
						// The gold is read again after the slot write, and the cost is subtracted
						// once per click.
						_mainscript.SetPlayerGold(_mainscript.GetOwnerID(), _mainscript.GetPlayerGold(_mainscript.GetOwnerID()) - _mainscript.GetKostenKornfeld());
						aktivScreen = 0;
						_sound.PlaySound(1,1);
					} else _sound.PlaySound(1,1);
				break;
				case 2: // Marktplatz
					if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) >= _mainscript.GetKostenMarktplatz()) {
						_mainscript.SetRegionSlot(_mainscript.GetActiveRegion(),aktivSlot,aktivBau);
						_mainscript.SetPlayerGold(_mainscript.GetOwnerID(), _mainscript.GetPlayerGold(_mainscript.GetOwnerID()) - _mainscript.GetKostenMarktplatz());
						aktivScreen = 0;
						_sound.PlaySound(1,1);
					} else _sound.PlaySound(1,1);
				break;
				case 3: // Eisenmine
					if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) >= _mainscript.GetKostenEisenmine()) {
						_mainscript.SetRegionSlot(_mainscript.GetActiveRegion(),aktivSlot,aktivBau);
						_mainscript.SetPlayerGold(_mainscript.GetOwnerID(), _mainscript.GetPlayerGold(_mainscript.GetOwnerID()) - _mainscript.GetKostenEisenmine());
						aktivScreen = 0;
						_sound.PlaySound(1,1);
					} else _sound.PlaySound(1,1);
				break;
				case 4: // Kaserne
					if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) >= _mainscript.GetKostenKaserne()) {
						_mainscript.SetRegionSlot(_mainscript.GetActiveRegion(),aktivSlot,aktivBau);
						_mainscript.SetPlayerGold(_mainscript.GetOwnerID(), _mainscript.GetPlayerGold(_mainscript.GetOwnerID()) - _mainscript.GetKostenKaserne());
						aktivScreen = 0;
						_sound.PlaySound(1,1);
					} else _sound.PlaySound(1,1);
				break;
				case 5: // Gießerei
					if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) >= _mainscript.GetKostenGiesserei()) {
						_mainscript.SetRegionSlot(_mainscript.GetActiveRegion(),aktivSlot,aktivBau);
						_mainscript.SetPlayerGold(_mainscript.GetOwnerID(), _mainscript.GetPlayerGold(_mainscript.GetOwnerID()) - _mainscript.GetKostenGiesserei());
						aktivScreen = 0;
						_sound.PlaySound(1,1);
					} else _sound.PlaySound(1,1);
				break;
				case 6: // Stadtmauer
					if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) >= _mainscript.GetKostenStadtmauer()) {
						_mainscript.SetRegionSlot(_mainscript.GetActiveRegion(),aktivSlot,aktivBau);
						_mainscript.SetPlayerGold(_mainscript.GetOwnerID(), _mainscript.GetPlayerGold(_mainscript.GetOwnerID()) - _mainscript.GetKostenStadtmauer());
						aktivScreen = 0;
						_sound.PlaySound(1,1);
					} else _sound.PlaySound(1,1);
				break;
			}
		}
		// Cancel closes the menu without changing anything. aktivBau is not reset, so reopening
		// the menu shows the last chosen building.
		if (f_Button(680,420, b_abbrechen,b_abbrechen_down, 151) > 0) {
			aktivScreen = 0;
			_sound.PlaySound(1,1);
		}
		
		// The colours are reset again before the tutorial overlay, because the details cases may
		// have changed contentColor.
		UnityEngine.GUI.contentColor = UnityEngine.Color.white;
		UnityEngine.GUI.color = UnityEngine.Color.white;
		f_RenderTutorial(7);
	}

	/// <summary>
	/// Draws the market purchase screen. Two scrollbars set how much Korn and Eisen to buy, and the
	/// total gold price is shown. OK pays and adds the goods to the current owner's stores, then
	/// moves to screen 12; Cancel moves to screen 12 with nothing bought.
	/// </summary>
	public void f_RenderMarktplatzKaufenScreen () {
		UnityEngine.GUI.contentColor = UnityEngine.Color.white;
		UnityEngine.GUI.color = UnityEngine.Color.white;
		_renderRegion.RenderSprite(256,60, gfxMenue512.width,gfxMenue512.height, gfxMenue512,102, col_standard);
		UnityEngine.GUI.Label (new UnityEngine.Rect (300, 150, 420, 25), _mainscript.GetText(68), "Box");
		// The price lines are drawn in black on the panel. White is restored before the boxed
		// values and icons that follow.
		UnityEngine.GUI.contentColor = UnityEngine.Color.black;
		UnityEngine.GUI.color = UnityEngine.Color.black;
		UnityEngine.GUI.Label (new UnityEngine.Rect (310, 210, 420, 25), _mainscript.GetText(70));
		// These show the unit prices per Korn and per Eisen, which are also the multipliers in
		// Kosten below.
		UnityEngine.GUI.Label (new UnityEngine.Rect (480, 210, 420, 25), _mainscript.GetEinkaufKorn().ToString());
		UnityEngine.GUI.Label (new UnityEngine.Rect (310, 310, 420, 25), _mainscript.GetText(71));
		UnityEngine.GUI.Label (new UnityEngine.Rect (480, 310, 420, 25), _mainscript.GetEinkaufEisen().ToString());
		UnityEngine.GUI.Label (new UnityEngine.Rect (310, 410, 420, 25), _mainscript.GetText(22)+":");
		UnityEngine.GUI.contentColor = UnityEngine.Color.white;
		UnityEngine.GUI.color = UnityEngine.Color.white;
		
		// The boxes are drawn before the scrollbars assign new values, so they show the amounts as
		// they were at the start of this call.
		UnityEngine.GUI.Label (new UnityEngine.Rect (645, 235, 50, 25), markt_korn.ToString(), "box");
		UnityEngine.GUI.Label (new UnityEngine.Rect (645, 335, 50, 25), markt_eisen.ToString(), "box");
		// With a thumb size of 100 on a range of 0 to 600, Unity's scrollbar value can reach at
		// most 500. The float result is truncated to int. markt_korn and markt_eisen persist
		// between calls, which keeps the slider positions.
		markt_korn = (int)UnityEngine.GUI.HorizontalScrollbar (new UnityEngine.Rect (310,240, 300,40), markt_korn, 100, 0,600);
		markt_eisen = (int)UnityEngine.GUI.HorizontalScrollbar (new UnityEngine.Rect (310,340, 300,40), markt_eisen, 100, 0,600);
		
		_renderRegion.RenderSprite(450,203, icon_gold.width,icon_gold.height, icon_gold,103, col_standard);
		_renderRegion.RenderSprite(610,230, icon_korn.width,icon_korn.height, icon_korn,103, col_standard);
		_renderRegion.RenderSprite(450,303, icon_gold.width,icon_gold.height, icon_gold,103, col_standard);
		_renderRegion.RenderSprite(610,330, icon_eisen.width,icon_eisen.height, icon_eisen,103, col_standard);
		_renderRegion.RenderSprite(450,403, icon_gold.width,icon_gold.height, icon_gold,103, col_standard);
		
		UnityEngine.GUI.contentColor = UnityEngine.Color.black;
		UnityEngine.GUI.color = UnityEngine.Color.black;
		// The total is recomputed on every call from the current slider values. For example, 10
		// Korn at 3 each and 5 Eisen at 8 each give 30 + 40 = 70.
		int Kosten = markt_korn * _mainscript.GetEinkaufKorn() + markt_eisen * _mainscript.GetEinkaufEisen();
		UnityEngine.GUI.Label (new UnityEngine.Rect (480, 410, 250, 25), Kosten.ToString());
		UnityEngine.GUI.contentColor = UnityEngine.Color.white;
		UnityEngine.GUI.color = UnityEngine.Color.white;
		
		// PlayerID is captured once and used for all the writes below.
		int PlayerID = _mainscript.GetOwnerID();
		// The purchase needs both a press and Kosten no greater than the owner's gold. An
		// unaffordable press does nothing, with no sound and no screen change. Because f_Button is
		// evaluated first, the button is still drawn and polled whatever the price.
		if (f_Button (600,420, b_ok,b_ok_down, 151) > 0 && Kosten <= _mainscript.GetPlayerGold(_mainscript.GetOwnerID())) { // Ok
			aktivScreen = 12;
			_sound.PlaySound(1,1);
			// Gold is reduced by the total, then each amount is added to its store. Each slider is
			// cleared only after its value has been added, because clearing first would add 0.
			_mainscript.SetPlayerGold(PlayerID, _mainscript.GetPlayerGold(PlayerID) - Kosten);
			_mainscript.SetPlayerKornkammer(PlayerID, _mainscript.GetPlayerKornkammer(PlayerID) + markt_korn);
			markt_korn = 0;
			_mainscript.SetPlayerEisen(PlayerID, _mainscript.GetPlayerEisen(PlayerID) + markt_eisen);
			markt_eisen = 0;
		}
		// Cancel leaves both slider values unchanged, so the same amounts are preselected the next
		// time this screen opens.
		if (f_Button(680,420, b_abbrechen,b_abbrechen_down, 151) > 0) {
			aktivScreen = 12;
			_sound.PlaySound(1,1);
		}
	}
}
