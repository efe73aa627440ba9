/*
 * Draws the main game screen for the current player during one immediate-mode GUI pass and handles
 * that screen's clicks in the same pass. It lays out the top and bottom bars, the parchment strips
 * and the crest. It shows the active region's slots, production and troops, and totals the
 * player's figures over regions 1 to 80. Button clicks only write shared fields: aktivScreen,
 * aktivModus, boolAngreifen, aktivSlot and the troop counters. Near the end, the switch reads
 * aktivScreen and draws the matching sub-screen. The end-turn button hands control to
 * f_NextPlayer, and every pass finishes with f_ZeigeKampf for the current battle region.
 */
using UnityEngine;

public partial class updateGUI : MonoBehaviour
{
	 /// <summary>
	 /// Nothing is cached between passes: every figure is read again from _mainscript, and buttons
	 /// are tested while they are drawn. A click therefore changes state that the switch further
	 /// down reads in this same pass.
	 /// </summary>
	 public virtual void  f_UpdateGUI (){
 
		//Texte
		
			Hint(_mainscript.GetText(274),70,5,130,45);
		
			// Each hint area sits over one top-bar figure drawn further down. From left to right
			// they cover grain store (x 125), gold (270), population (418), iron (560), soldiers
			// (680), cannons (850) and round (965).
			Hint(_mainscript.GetText(275),217,5,130,45);
		
			Hint(_mainscript.GetText(276),362,5,130,45);
		
			Hint(_mainscript.GetText(277),502,5,130,45);
		
			Hint(_mainscript.GetText(278),644,5,130,45);
		
			Hint(_mainscript.GetText(279),778,5,130,45);
		
			Hint(_mainscript.GetText(280),920,5,130,45);
		
		
			// The same text ids are reused for the bottom-left production panel. 275 covers gold
			// production at (35,704), 276 population at (150,704), 274 grain at (35,736) and 277
			// iron at (150,736), so a resource keeps the same hint in both bars.
			Hint(_mainscript.GetText(275),0,703,110,22);
		
			Hint(_mainscript.GetText(276),117,703,110,22);
		
			Hint(_mainscript.GetText(274),0,734,110,22);
		
			Hint(_mainscript.GetText(277),117,734,110,22);
		
			
		
			// These two small areas cover the active region's soldier count at x 879 and cannon
			// count at x 976.
			Hint(_mainscript.GetText(278),857,667,66,25);
		
			Hint(_mainscript.GetText(279),941,667,66,25);
		
		
		//Pergament
		
		if((_mainscript.GetActiveRegion() > 0) ){
			// Five 64-pixel tiles span x 388 to 708, centred on x 548, the same centre used for
			// the region name label. The strip is drawn only when GetActiveRegion returns more
			// than 0; the name label itself is drawn either way.
			_renderRegion.RenderSprite(388,614,64,64, guiPergament[0], 100,col_standard);
			_renderRegion.RenderSprite(452,614,64,64, guiPergament[1], 100,col_standard);
			_renderRegion.RenderSprite(516,614,64,64, guiPergament[2], 100,col_standard);
			_renderRegion.RenderSprite(580,614,64,64, guiPergament[3], 100,col_standard);
			_renderRegion.RenderSprite(644,614,64,64, guiPergament[4], 100,col_standard);
		}
		
		// The first and last parchment tiles, at x 900 and 964, form a backing that spans 900 to
		// 1028. Its middle roughly matches x 965, where the round number is centred.
		_renderRegion.RenderSprite(900,0,64,64, guiPergament[0], 100,col_standard);
		
		_renderRegion.RenderSprite(964,0,64,64, guiPergament[4], 100,col_standard);
		
		
		// ownerID is read once and reused for the army totals below. Ids outside 1 to 4 draw no
		// crest.
		int ownerID = _mainscript.GetOwnerID();
		if(ownerID == 1){
			_renderRegion.RenderSprite(-24,590,gfx_wappen_1.width, gfx_wappen_1.height, gfx_wappen_1, 112,col_standard);
		} else if(ownerID == 2){
			_renderRegion.RenderSprite(-24,590,gfx_wappen_2.width, gfx_wappen_2.height, gfx_wappen_2, 112,col_standard);
		} else if(ownerID == 3){
			_renderRegion.RenderSprite(-24,590,gfx_wappen_3.width, gfx_wappen_3.height, gfx_wappen_3, 112,col_standard);
		} else if(ownerID == 4){
			_renderRegion.RenderSprite(-24,590,gfx_wappen_4.width, gfx_wappen_4.height, gfx_wappen_4, 112,col_standard);
		}
		
		
		//Render Untere Leiste
			_renderRegion.RenderSprite(0,640,128,128, guiDownBar[0], 100, col_standard);
			// Eight 128-pixel tiles cover x 0 to 1024 at y 640. The top bar below repeats this
			// layout at y -1.
			_renderRegion.RenderSprite(128,640,128,128, guiDownBar[1], 100, col_standard);
			_renderRegion.RenderSprite(256,640,128,128, guiDownBar[2], 100, col_standard);
			_renderRegion.RenderSprite(384,640,128,128, guiDownBar[3], 100, col_standard);
			_renderRegion.RenderSprite(512,640,128,128, guiDownBar[4], 100, col_standard);
			_renderRegion.RenderSprite(640,640,128,128, guiDownBar[5], 100, col_standard);
			_renderRegion.RenderSprite(768,640,128,128, guiDownBar[6], 100, col_standard);
			_renderRegion.RenderSprite(896,640,128,128, guiDownBar[7], 100, col_standard);
		
		//Render Obere Leiste
			_renderRegion.RenderSprite(0,-1,128,128, guiTopBar[0], 100, col_standard);
			_renderRegion.RenderSprite(128,-1,128,128, guiTopBar[1], 100, col_standard);
			_renderRegion.RenderSprite(256,-1,128,128, guiTopBar[2], 100, col_standard);
			_renderRegion.RenderSprite(384,-1,128,128, guiTopBar[3], 100, col_standard);
			_renderRegion.RenderSprite(512,-1,128,128, guiTopBar[4], 100, col_standard);
			_renderRegion.RenderSprite(640,-1,128,128, guiTopBar[5], 100, col_standard);
			_renderRegion.RenderSprite(768,-1,128,128, guiTopBar[6], 100, col_standard);
			_renderRegion.RenderSprite(896,-1,128,128, guiTopBar[7], 100, col_standard);
		
		//Labels
		GUI.contentColor =Color.black;
		GUI.Label(new Rect(80,668,250,24),_mainscript.GetPlayerName(_mainscript.GetOwnerID()));
		GUI.contentColor =Color.black;
		// The region name is measured with myStyle so it can be centred on x 548. For example, a
		// name 100 pixels wide starts at 548 - 50 = 498.
		Vector2 size = myStyle.CalcSize(new GUIContent(_renderRegion.GetRegionName(_mainscript.GetActiveRegion())));
		GUI.Label(new Rect(548-size.x/2,635,180,24),_renderRegion.GetRegionName(_mainscript.GetActiveRegion()));
		// Colour is reset to white so the slot sprites and labels that follow are not tinted
		// black.
		GUI.contentColor =Color.white;
			
		//Bauplätze
			if(_mainscript.GetRegionSlotsMax(_mainscript.GetActiveRegion())<1 || _mainscript.GetRegionOwner(_mainscript.GetActiveRegion())!=_mainscript.GetOwnerID()){
				// Slot k (k = 1 to 5, at x 332 + 90·(k-1)) gets a lock sprite when the region
				// allows fewer than k slots or belongs to another player. With SlotsMax 3 on an
				// owned region, only slots 4 and 5 are locked; on a foreign region all five are.
				_renderRegion.RenderSprite(332,678,guiSlotVerschlossen.width, guiSlotVerschlossen.height, guiSlotVerschlossen, 102,col_standard);
			}
			if(_mainscript.GetRegionSlotsMax(_mainscript.GetActiveRegion())<2 || _mainscript.GetRegionOwner(_mainscript.GetActiveRegion())!=_mainscript.GetOwnerID()){
				_renderRegion.RenderSprite(422,678,guiSlotVerschlossen.width, guiSlotVerschlossen.height, guiSlotVerschlossen, 102,col_standard);
			}
			if(_mainscript.GetRegionSlotsMax(_mainscript.GetActiveRegion())<3 || _mainscript.GetRegionOwner(_mainscript.GetActiveRegion())!=_mainscript.GetOwnerID()){
				_renderRegion.RenderSprite(512,678,guiSlotVerschlossen.width, guiSlotVerschlossen.height, guiSlotVerschlossen, 102,col_standard);
			}
			if(_mainscript.GetRegionSlotsMax(_mainscript.GetActiveRegion())<4 || _mainscript.GetRegionOwner(_mainscript.GetActiveRegion())!=_mainscript.GetOwnerID()){
				_renderRegion.RenderSprite(602,678,guiSlotVerschlossen.width, guiSlotVerschlossen.height, guiSlotVerschlossen, 102,col_standard);
			}
			if(_mainscript.GetRegionSlotsMax(_mainscript.GetActiveRegion())<5 || _mainscript.GetRegionOwner(_mainscript.GetActiveRegion())!=_mainscript.GetOwnerID()){
				_renderRegion.RenderSprite(692,678,guiSlotVerschlossen.width, guiSlotVerschlossen.height, guiSlotVerschlossen, 102,col_standard);
			}
		
		
		
		
		
		//Region in Besitz
		
		if(_mainscript.GetRegionOwner(_mainscript.GetActiveRegion()) == _mainscript.GetOwnerID()){
			// The production panel is shown only for a region the current player owns. Slot codes
			// used here: 1 grain, 2 gold, 3 iron.
			GUI.contentColor =Color.white;
			GUI.color=Color.white;
			GUI.Label(new Rect(150,704,100,70),_mainscript.GetRegionBevoelkerung(_mainscript.GetActiveRegion()) + " / " + _mainscript.GetRegionBevoelkerungMax(_mainscript.GetActiveRegion()));
			
			// Each slot holding code 2 adds one GetGold() yield. For example, two marketplaces
			// with a yield of 5 show 10.
			int goldpro = 0;
			if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),1)==2){
				goldpro +=_mainscript.GetGold();
			}
			if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),2)==2){
				goldpro +=_mainscript.GetGold();
			}
			if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),3)==2){
				goldpro +=_mainscript.GetGold();
			}
			if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),4)==2){
				goldpro +=_mainscript.GetGold();
			}
			if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),5)==2){
				goldpro +=_mainscript.GetGold();
			}
			GUI.Label(new Rect(35,704,100,70),goldpro.ToString());
			
			// The same per-slot sum for grain, counting slots with code 1.
			int kornpro = 0;
			if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),1)==1){
				kornpro +=_mainscript.GetKorn();
			}
			if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),2)==1){
				kornpro +=_mainscript.GetKorn();
			}
			if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),3)==1){
				kornpro +=_mainscript.GetKorn();
			}
			if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),4)==1){
				kornpro +=_mainscript.GetKorn();
			}
			if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),5)==1){
				kornpro +=_mainscript.GetKorn();
			}
			GUI.Label(new Rect(35,736,100,70),kornpro.ToString());
			
			// The same per-slot sum for iron, counting slots with code 3.
			int eisenpro = 0;
			if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),1)==3){
				eisenpro +=_mainscript.GetEisen();
			}
			if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),2)==3){
				eisenpro +=_mainscript.GetEisen();
			}
			if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),3)==3){
				eisenpro +=_mainscript.GetEisen();
			}
			if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),4)==3){
				eisenpro +=_mainscript.GetEisen();
			}
			if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),5)==3){
				eisenpro +=_mainscript.GetEisen();
			}
			GUI.Label(new Rect(150,736,100,70),eisenpro.ToString());
			
			
			
			// These are the region's own garrison counts. Troops of other players stationed here
			// are kept in the separate per-player counters summed below.
			GUI.Label(new Rect(879,667,100,30),_mainscript.GetRegionSoldaten(_mainscript.GetActiveRegion()).ToString());
			GUI.Label(new Rect(976,667,100,30),_mainscript.GetRegionKanonen(_mainscript.GetActiveRegion()).ToString());
		}
		
		
		// Population and garrisons are added only for owned regions. The current player's
		// per-player soldier and cannon counters are added for every region, whoever owns it. For
		// example, as player 2, with 12 soldiers garrisoned in an owned region and 4 of player 2's
		// soldiers stationed elsewhere, the top bar shows 16.
		int bevoelkerung = 0;
		int kan = 0;
		int sol = 0;
	    int i2;
		for(i2 = 1; i2 <= 80; i2++)
		{
			if(_mainscript.GetRegionOwner(i2)==_mainscript.GetOwnerID()){
				bevoelkerung += _mainscript.GetRegionBevoelkerung(i2);
				kan +=_mainscript.GetRegionKanonen(i2);
				sol +=_mainscript.GetRegionSoldaten(i2);
			}
			
			if(ownerID==1){
				sol +=_mainscript.GetRegionSoldatenPlayer1(i2);
				kan +=_mainscript.GetRegionKanonenPlayer1(i2);
			} else if(ownerID==2){
				sol +=_mainscript.GetRegionSoldatenPlayer2(i2);
				kan +=_mainscript.GetRegionKanonenPlayer2(i2);
			} else if(ownerID==3){
				sol +=_mainscript.GetRegionSoldatenPlayer3(i2);
				kan +=_mainscript.GetRegionKanonenPlayer3(i2);
			} else if(ownerID==4){
				sol +=_mainscript.GetRegionSoldatenPlayer4(i2);
				kan +=_mainscript.GetRegionKanonenPlayer4(i2);
			}
			
		}
		
		GUI.contentColor =Color.black;
		GUI.color=Color.black;
		
		// The round number is centred on x 965 by subtracting half its measured width. For
		// example, "12" measuring 20 pixels starts at x 955.
		GUI.Label(new Rect(965 - myStyle.CalcSize(new GUIContent(_mainscript.GetRunde().ToString())).x/2,20,100,70),_mainscript.GetRunde().ToString());
	
		GUI.Label(new Rect(125,17,100,70),_mainscript.GetPlayerKornkammer(_mainscript.GetOwnerID()).ToString());
		
		GUI.Label(new Rect(270,17,100,70),_mainscript.GetPlayerGold(_mainscript.GetOwnerID()).ToString());
		
		GUI.Label(new Rect(418,17,100,70),bevoelkerung.ToString());
		
		GUI.Label(new Rect(560,17,100,70),_mainscript.GetPlayerEisen(_mainscript.GetOwnerID()).ToString());
		
		GUI.Label(new Rect(680,17,100,70),sol.ToString());
		
		GUI.Label(new Rect(850,17,100,70),kan.ToString());
		
		// Both colours are restored so the buttons below draw untinted.
		GUI.contentColor =Color.white;
		GUI.color=Color.white;
		
		// aktivModus switches between 0 and 1. Only the button for the other mode is clickable,
		// while the active mode's button is drawn pressed in its place. Each switch also cancels a
		// pending attack by clearing boolAngreifen.
		if( aktivModus == 1 && f_ButtonLabel(940, 100, 69, 69,b_filter_armee, b_filter_armee_down, 101) > 0  ){
			aktivModus = 0;
			boolAngreifen = 0;
			_sound.PlaySound(1,1);
		}
		if( aktivModus == 0 ){
			GUI.Label(new Rect(940,100,b_filter_armee_down.width,b_filter_armee_down.height),b_filter_armee_down,"none");
		}
		Hint(_mainscript.GetText(271),940,100,69,69);
		
		if( aktivModus == 0 && f_ButtonLabel(940, 180, 69, 69,b_filter_einwohner, b_filter_einwohner_down, 101) > 0){
			aktivModus = 1;
			boolAngreifen = 0;
			_sound.PlaySound(1,1);
		}
		if( aktivModus == 1){
			GUI.Label(new Rect(940,180,b_filter_einwohner_down.width,b_filter_einwohner_down.height),b_filter_einwohner_down,"none");
		}
		Hint(_mainscript.GetText(272),940,180,69,69);
		
		// The left column buttons set aktivScreen for the switch below: 2 grain store, 6 regions,
		// 10 finances, 11 military, 12 market, 16 the Kaiser screen. The list screens also reset
		// buf_scroll to 0 so they open at the top.
		if( f_ButtonLabel(10, 200, 69, 69,b_kornkammer, b_kornkammer_down, 101) > 0) {
			aktivScreen = 2;
			_sound.PlaySound(1,1);
		}
		Hint(_mainscript.GetText(11),10,200,69,69);
		
		if( f_ButtonLabel(10, 130, 69, 69,b_region, b_region_down, 101) > 0) {
			aktivScreen = 6;
			_sound.PlaySound(1,1);
			buf_scroll = 0;
		}
		Hint(_mainscript.GetText(10),10,130,69,69);
		
		if( f_ButtonLabel(10, 270, 69, 69,b_finanzen, b_finanzen_down, 101) > 0) {
			aktivScreen = 10;
			_sound.PlaySound(1,1);
		}
		Hint(_mainscript.GetText(61),10,270,69,69);
		
		if( f_ButtonLabel(10, 340, 69, 69,b_armee, b_armee_down, 101) > 0) {
			aktivScreen = 11;
			_sound.PlaySound(1,1);
			buf_scroll = 0;
		}
		Hint(_mainscript.GetText(66),10,340,69,69);
		
		if( f_ButtonLabel(10, 410, 69, 69,b_markt, b_markt_down, 101) > 0) {
			aktivScreen = 12;
			_sound.PlaySound(1,1);
			buf_scroll = 0;
		}
		Hint(_mainscript.GetText(1),10,410,69,69);
		
		if( f_ButtonLabel(10, 480, 69, 69,b_kaiser, b_kaiser_down, 101) > 0) {
			aktivScreen = 16;
			_sound.PlaySound(1,1);
			buf_scroll = 0;
		}
		Hint(_mainscript.GetText(96),10,480,69,69);
		
		
		// The top-left button opens screen 17, which the switch renders with
		// f_RenderBeendenScreen.
		if( f_ButtonLabel(0,0,69,69, b_beenden, b_beenden_down, 101) > 0){
			aktivScreen = 17;
			_sound.PlaySound(1,1);
			buf_scroll = 0;
		}
		Hint(_mainscript.GetText(270),0,0,69,69);
		
		// These hints are drawn even when the buttons under them are hidden, for example while a
		// battle runs or on a foreign region.
		Hint(_mainscript.GetText(16),939,695,64,64);
		Hint(_mainscript.GetText(20),856,695,64,64);
		
		// Attack, recruit and slot buttons react only on an owned region while akt_KampfRegion is
		// 0. Every control from here to the matching brace, including the building sprites,
		// depends on this condition.
		if(_mainscript.GetRegionOwner(_mainscript.GetActiveRegion()) == _mainscript.GetOwnerID() && akt_KampfRegion == 0){
			
			// The normal image is null_image, so the button shows its artwork only when pressed.
			// Attack sets boolAngreifen to 1 and zeroes angriff_soldaten and angriff_kanonen but
			// leaves aktivScreen at 0.
			if (f_ButtonSize(939, 695, 64, 64,null_image, b_angreifen_down, 101)>0) {
				aktivScreen = 0;
				boolAngreifen = 1;
				angriff_soldaten=0;
				angriff_kanonen=0;
				_sound.PlaySound(1,1);
			}
			// Recruit opens screen 7 and zeroes both rekrut counters, so its scrollbars start at 0
			// each time it is opened.
			if (f_ButtonSize(856, 695, 64, 64,null_image, b_rekrutieren_down, 101)>0) {
				aktivScreen = 7;
				boolAngreifen = 0;
				rekrut_soldaten = 0;
				rekrut_kanonen = 0;
				_sound.PlaySound(1,1);
			}
			
			// The slot buttons ignore clicks while tutorial_show is non-zero. That flag is cleared
			// further down in this method, so only a value set after that point can block them in
			// the next pass.
			if(tutorial_show == 0){
				
			// Slot k opens the build screen 4 when it is empty, or the demolish screen 5 when
			// GetRegionSlot is above 0. aktivSlot passes k to that screen and aktivBau is reset to
			// 0. Each button sits 4 pixels inside its lock sprite: 336 against 332.
			if(_mainscript.GetRegionSlotsMax(_mainscript.GetActiveRegion())>=1 && f_ButtonSize(336,682,slot_select_down.width,slot_select_down.height,null_image, slot_select_down,102)>0){
				_sound.PlaySound(1,1);
				aktivScreen = 4;
				aktivSlot = 1;
				aktivBau = 0;
				if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),1)>0){
					aktivScreen = 5;
				}
			}
			if(_mainscript.GetRegionSlotsMax(_mainscript.GetActiveRegion())>=2 && f_ButtonSize(426,682,slot_select_down.width,slot_select_down.height,null_image, slot_select_down,102)>0){
				_sound.PlaySound(1,1);
				aktivScreen = 4;
				aktivSlot = 2;
				aktivBau = 0;
				if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),2)>0){
					aktivScreen = 5;
				}
			}
			if(_mainscript.GetRegionSlotsMax(_mainscript.GetActiveRegion())>=3 && f_ButtonSize(516,682,slot_select_down.width,slot_select_down.height,null_image, slot_select_down,102)>0){
				_sound.PlaySound(1,1);
				aktivScreen = 4;
				aktivSlot = 3;
				aktivBau = 0;
				if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),3)>0){
					aktivScreen = 5;
				}
			}
			if(_mainscript.GetRegionSlotsMax(_mainscript.GetActiveRegion())>=4 && f_ButtonSize(606,682,slot_select_down.width,slot_select_down.height,null_image, slot_select_down,102)>0){
				_sound.PlaySound(1,1);
				aktivScreen = 4;
				aktivSlot = 4;
				aktivBau = 0;
				if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),4)>0){
					aktivScreen = 5;
				}
			}
			if(_mainscript.GetRegionSlotsMax(_mainscript.GetActiveRegion())>=5 && f_ButtonSize(696,682,slot_select_down.width,slot_select_down.height,null_image, slot_select_down,102)>0){
				_sound.PlaySound(1,1);
				aktivScreen = 4;
				aktivSlot = 5;
				aktivBau = 0;
				if(_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),5)>0){
					aktivScreen = 5;
				}
			}
			
		}
			// Codes 1 to 3 draw the building, its resource icon and a "+yield" label; codes 4 to 6
			// draw only the building; any other value, such as 0, draws nothing. These sprites
			// share layer 102 with the lock sprites.
			int gebaeude = _mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),1);
			if(gebaeude == 1){
				_renderRegion.RenderSprite(332,678,gfxKornfeld.width, gfxKornfeld.height, gfxKornfeld, 102,col_standard);
				_renderRegion.RenderSprite(330,720,icon_korn.width, icon_korn.height, icon_korn, 103,col_standard);
				GUI.Label(new Rect(360,725,50,25),"+"+_mainscript.GetKorn());
			} else if(gebaeude == 2){
				_renderRegion.RenderSprite(332,678,gfxMarktplatz.width, gfxMarktplatz.height, gfxMarktplatz, 102,col_standard);
				_renderRegion.RenderSprite(330,720,icon_gold.width, icon_gold.height, icon_gold, 103,col_standard);
				GUI.Label(new Rect(360,725,50,25),"+"+_mainscript.GetGold());
			} else if(gebaeude == 3){
				_renderRegion.RenderSprite(332,678,gfxEisenmine.width, gfxEisenmine.height, gfxEisenmine, 102,col_standard);
				_renderRegion.RenderSprite(330,720,icon_eisen.width, icon_eisen.height, icon_eisen, 103,col_standard);
				GUI.Label(new Rect(360,725,50,25),"+"+_mainscript.GetEisen());
			} else if(gebaeude == 4){
				_renderRegion.RenderSprite(332,678,gfxKaserne.width, gfxKaserne.height, gfxKaserne, 102,col_standard);
			} else if(gebaeude == 5){
				_renderRegion.RenderSprite(332,678,gfxGiesserei.width, gfxGiesserei.height, gfxGiesserei, 102,col_standard);
			} else if(gebaeude == 6){
				_renderRegion.RenderSprite(332,678,gfxStadtmauer.width, gfxStadtmauer.height, gfxStadtmauer, 102,col_standard);
			}
			
			gebaeude = _mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),2);
			if(gebaeude == 1){
				_renderRegion.RenderSprite(422,678,gfxKornfeld.width, gfxKornfeld.height, gfxKornfeld, 102,col_standard);
				_renderRegion.RenderSprite(420,720,icon_korn.width, icon_korn.height, icon_korn, 103,col_standard);
				GUI.Label(new Rect(450,725,50,25),"+"+_mainscript.GetKorn());
			} else if(gebaeude == 2){
				_renderRegion.RenderSprite(422,678,gfxMarktplatz.width, gfxMarktplatz.height, gfxMarktplatz, 102,col_standard);
				_renderRegion.RenderSprite(420,720,icon_gold.width, icon_gold.height, icon_gold, 103,col_standard);
				GUI.Label(new Rect(450,725,50,25),"+"+_mainscript.GetGold());
			} else if(gebaeude == 3){
				_renderRegion.RenderSprite(422,678,gfxEisenmine.width, gfxEisenmine.height, gfxEisenmine, 102,col_standard);
				_renderRegion.RenderSprite(420,720,icon_eisen.width, icon_eisen.height, icon_eisen, 103,col_standard);
				GUI.Label(new Rect(450,725,50,25),"+"+_mainscript.GetEisen());
			} else if(gebaeude == 4){
				_renderRegion.RenderSprite(422,678,gfxKaserne.width, gfxKaserne.height, gfxKaserne, 102,col_standard);
			} else if(gebaeude == 5){
				_renderRegion.RenderSprite(422,678,gfxGiesserei.width, gfxGiesserei.height, gfxGiesserei, 102,col_standard);
			} else if(gebaeude == 6){
				_renderRegion.RenderSprite(422,678,gfxStadtmauer.width, gfxStadtmauer.height, gfxStadtmauer, 102,col_standard);
			}
			
			gebaeude = _mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),3);
			if(gebaeude == 1){
				_renderRegion.RenderSprite(512,678,gfxKornfeld.width, gfxKornfeld.height, gfxKornfeld, 102,col_standard);
				_renderRegion.RenderSprite(510,720,icon_korn.width, icon_korn.height, icon_korn, 103,col_standard);
				GUI.Label(new Rect(540,725,50,25),"+"+_mainscript.GetKorn());
			} else if(gebaeude == 2){
				_renderRegion.RenderSprite(512,678,gfxMarktplatz.width, gfxMarktplatz.height, gfxMarktplatz, 102,col_standard);
				_renderRegion.RenderSprite(510,720,icon_gold.width, icon_gold.height, icon_gold, 103,col_standard);
				GUI.Label(new Rect(540,725,50,25),"+"+_mainscript.GetGold());
			} else if(gebaeude == 3){
				_renderRegion.RenderSprite(512,678,gfxEisenmine.width, gfxEisenmine.height, gfxEisenmine, 102,col_standard);
				_renderRegion.RenderSprite(510,720,icon_eisen.width, icon_eisen.height, icon_eisen, 103,col_standard);
				GUI.Label(new Rect(540,725,50,25),"+"+_mainscript.GetEisen());
			} else if(gebaeude == 4){
				_renderRegion.RenderSprite(512,678,gfxKaserne.width, gfxKaserne.height, gfxKaserne, 102,col_standard);
			} else if(gebaeude == 5){
				_renderRegion.RenderSprite(512,678,gfxGiesserei.width, gfxGiesserei.height, gfxGiesserei, 102,col_standard);
			} else if(gebaeude == 6){
				_renderRegion.RenderSprite(512,678,gfxStadtmauer.width, gfxStadtmauer.height, gfxStadtmauer, 102,col_standard);
			}
			
			gebaeude = _mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),4);
			if(gebaeude == 1){
				_renderRegion.RenderSprite(602,678,gfxKornfeld.width, gfxKornfeld.height, gfxKornfeld, 102,col_standard);
				_renderRegion.RenderSprite(600,720,icon_korn.width, icon_korn.height, icon_korn, 103,col_standard);
				GUI.Label(new Rect(630,725,50,25),"+"+_mainscript.GetKorn());
			} else if(gebaeude == 2){
				_renderRegion.RenderSprite(602,678,gfxMarktplatz.width, gfxMarktplatz.height, gfxMarktplatz, 102,col_standard);
				_renderRegion.RenderSprite(600,720,icon_gold.width, icon_gold.height, icon_gold, 103,col_standard);
				GUI.Label(new Rect(630,725,50,25),"+"+_mainscript.GetGold());
			} else if(gebaeude == 3){
				_renderRegion.RenderSprite(602,678,gfxEisenmine.width, gfxEisenmine.height, gfxEisenmine, 102,col_standard);
				_renderRegion.RenderSprite(600,720,icon_eisen.width, icon_eisen.height, icon_eisen, 103,col_standard);
				GUI.Label(new Rect(630,725,50,25),"+"+_mainscript.GetEisen());
			} else if(gebaeude == 4){
				_renderRegion.RenderSprite(602,678,gfxKaserne.width, gfxKaserne.height, gfxKaserne, 102,col_standard);
			} else if(gebaeude == 5){
				_renderRegion.RenderSprite(602,678,gfxGiesserei.width, gfxGiesserei.height, gfxGiesserei, 102,col_standard);
			} else if(gebaeude == 6){
				_renderRegion.RenderSprite(602,678,gfxStadtmauer.width, gfxStadtmauer.height, gfxStadtmauer, 102,col_standard);
			}
			
			gebaeude = _mainscript.GetRegionSlot(_mainscript.GetActiveRegion(),5);
			if(gebaeude == 1){
				_renderRegion.RenderSprite(692,678,gfxKornfeld.width, gfxKornfeld.height, gfxKornfeld, 102,col_standard);
				_renderRegion.RenderSprite(690,720,icon_korn.width, icon_korn.height, icon_korn, 103,col_standard);
				GUI.Label(new Rect(720,725,50,25),"+"+_mainscript.GetKorn());
			} else if(gebaeude == 2){
				_renderRegion.RenderSprite(692,678,gfxMarktplatz.width, gfxMarktplatz.height, gfxMarktplatz, 102,col_standard);
				_renderRegion.RenderSprite(690,720,icon_gold.width, icon_gold.height, icon_gold, 103,col_standard);
				GUI.Label(new Rect(720,725,50,25),"+"+_mainscript.GetGold());
			} else if(gebaeude == 3){
				_renderRegion.RenderSprite(692,678,gfxEisenmine.width, gfxEisenmine.height, gfxEisenmine, 102,col_standard);
				_renderRegion.RenderSprite(690,720,icon_eisen.width, icon_eisen.height, icon_eisen, 103,col_standard);
				GUI.Label(new Rect(720,725,50,25),"+"+_mainscript.GetEisen());
			} else if(gebaeude == 4){
				_renderRegion.RenderSprite(692,678,gfxKaserne.width, gfxKaserne.height, gfxKaserne, 102,col_standard);
			} else if(gebaeude == 5){
				_renderRegion.RenderSprite(692,678,gfxGiesserei.width, gfxGiesserei.height, gfxGiesserei, 102,col_standard);
			} else if(gebaeude == 6){
				_renderRegion.RenderSprite(692,678,gfxStadtmauer.width, gfxStadtmauer.height, gfxStadtmauer, 102,col_standard);
			}
			
		}
		
		
		// Reset on every pass, after the slot buttons above have already read it.
		tutorial_show = 0;
		
		
		// The three tutorial conditions exclude each other: the first two need aktivScreen 0 and
		// differ on GetAngreifen, and the third needs aktivScreen 15. So at most one of tutorials
		// 10, 11 and 12 is drawn per pass.
		if(GetAngreifen() == 1 && aktivScreen == 0){
			f_RenderTutorial(10);
		}
		
		if(_mainscript.GetRegionOwner(_mainscript.GetActiveRegion()) == _mainscript.GetOwnerID() && akt_KampfRegion == 0 && aktivScreen == 0 && GetAngreifen() == 0){
			f_RenderTutorial(11);
		}
		
		if(_mainscript.GetRunde() == 1 && aktivScreen == 15){
			f_RenderTutorial(12);
		}
		
		// Sub-screens are drawn only when no battle is shown (akt_KampfRegion of 0 or less).
		// Screen 0, or any id without a case, adds nothing on top of the main screen.
		if(akt_KampfRegion <= 0){
			switch (aktivScreen){
				case 0: break;
				case 1:
					f_RenderAngriffScreen();
				break;
				case 2:
					f_RenderKornkammerScreen();
				break;
				case 3:
					f_RenderRundenstartScreen();
				break;
				case 4:
					f_RenderBauScreen();
				break;
				case 5:
					f_RenderAbreissenScreen();
				break;
				case 6:
					f_RenderRegionenScreen();
				break;
				case 7:
					f_RenderRekrutierenScreen();
				break;
				case 8:
					f_RenderNichtRessScreen();
				break;
				case 9:
					f_RenderRundenstartScreenRessourcen();
				break;
				case 10:
					f_RenderFinanzenScreen();
				break;
				case 11:
					f_RenderMilitaerScreen();
				break;
				case 12:
					f_RenderMarktplatzScreen();
				break;
				case 13:
					f_RenderMarktplatzKaufenScreen();
				break;
				case 14:
					f_RenderMarktplatzVerkaufenScreen();
				break;
				case 15:
					f_RenderRundenstartScreenPlayer();
				break;
				case 16:
					f_RenderKaiserScreen();
				break;
				case 17:
					f_RenderBeendenScreen();
				break;
				case 18:
					f_RenderKathScreen();
				break;
			}
		}
		
		// End of turn is possible only without an active battle. It returns to the main screen,
		// cancels a pending attack and calls f_NextPlayer, which may advance ownerID several
		// players or end the game.
		if(akt_KampfRegion == 0){
			if( f_ButtonSize(950, 570, 69, 69,b_rundenende, b_rundenende_down, 101) > 0){
				aktivScreen = 0;
				boolAngreifen = 0;
				f_NextPlayer();
				_sound.PlaySound(1,1);
			} 
		}
		Hint(_mainscript.GetText(273),950,570,69,69);
		
		// Runs on every pass, including when akt_KampfRegion is 0, and after all other controls
		// have been drawn.
		f_ZeigeKampf(akt_KampfRegion);
		
		
	}

}
