/*
 * Draws the pre-game menus with Unity's immediate-mode GUI. These are the new-game setup (player
 * names, human/CPU toggles, difficulty) and two three-slot screens: one picks a save slot, the
 * other loads one. Each method runs on every GUI pass over the title background chosen by sprache.
 * It switches GUI.skin from GUISkin002 for the parchment frame to GUISkin001 for the rest, and
 * writes choices straight into _mainscript. Headings get a shadow from a black copy one pixel up
 * and left, under a white copy. Cancel always sets game state 4; starting or loading sets 1000,
 * and choosing a save slot sets 5.
 */
using UnityEngine;

/*----------------------------------------------------------*/
/*  -der „Beste-Siedler“-                                   */
/*  -“renderSetup-Screen“-                                  */
/*----------------------------------------------------------*/

public partial class updateGUI : MonoBehaviour {

//------------------------------
// <a name=""> SETUP STGEN    </a>
//------------------------------
	public virtual void f_RenderSetupScreen()	{
		// White first, so tint left over from earlier drawing does not carry onto the background.
		GUI.contentColor=Color.white;
		GUI.color=Color.white;

		// sprache 0 picks gfxTitel; any other value picks gfxTitelEng.
		if (sprache==0)
			_renderRegion.RenderSprite(0,0,gfxTitel.width,gfxTitel.height,gfxTitel,102,col_standard);
		else
			_renderRegion.RenderSprite(0,0,gfxTitelEng.width,gfxTitelEng.height,gfxTitelEng,102,col_standard);
		
		// The skin is global; GUISkin002 stays in effect for the frame and parchment pieces until
		// the switch below.
		GUI.skin=GUISkin002;
		GUI.Label (new Rect(110,120,800,600), "","box");

		// Five 64-pixel parchment pieces laid edge to edge (x 360 to 616) form one banner. The
		// same five-piece pattern repeats for each row below.
		GUI.Label (new Rect(360,80,64,64), guiPergament[0],"none");//Pergamentanfang1
		GUI.Label (new Rect(424,80,64,64), guiPergament[1],"none");//1
		GUI.Label (new Rect(488,80,64,64), guiPergament[2],"none");//2
		GUI.Label (new Rect(552,80,64,64), guiPergament[3],"none");//3
		GUI.Label (new Rect(616,80,64,64), guiPergament[4],"none");//Pergamentende1
		
		GUI.contentColor=Color.black;
		GUI.color=Color.black;
		// Shadow heading: the black copy is drawn first at one pixel up and left, then the white
		// copy over it.
		GUI.Label(new Rect(414,95,300,80),_mainscript.GetText(218));
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		GUI.Label(new Rect(415,96,300,80),_mainscript.GetText(218));

		GUI.Label (new Rect(130,180,64,64), guiPergament[0],"none");//Pergamentanfang2
		GUI.Label (new Rect(194,180,64,64), guiPergament[1],"none");//1
		GUI.Label (new Rect(258,180,64,64), guiPergament[2],"none");//2
		GUI.Label (new Rect(322,180,64,64), guiPergament[3],"none");//3
		GUI.Label (new Rect(386,180,64,64), guiPergament[4],"none");//Pergamentende2
		
		GUI.Label (new Rect(130,280,64,64), guiPergament[0],"none");//Pergamentanfang3
		GUI.Label (new Rect(194,280,64,64), guiPergament[1],"none");//1
		GUI.Label (new Rect(258,280,64,64), guiPergament[2],"none");//2
		GUI.Label (new Rect(322,280,64,64), guiPergament[3],"none");//3
		GUI.Label (new Rect(386,280,64,64), guiPergament[4],"none");//Pergamentende3
		
		GUI.Label (new Rect(130,380,64,64), guiPergament[0],"none");//Pergamentanfang4
		GUI.Label (new Rect(194,380,64,64), guiPergament[1],"none");//1
		GUI.Label (new Rect(258,380,64,64), guiPergament[2],"none");//2
		GUI.Label (new Rect(322,380,64,64), guiPergament[3],"none");//3
		GUI.Label (new Rect(386,380,64,64), guiPergament[4],"none");//Pergamentende4
		
		GUI.Label (new Rect(130,480,64,64), guiPergament[0],"none");//Pergamentanfang5
		GUI.Label (new Rect(194,480,64,64), guiPergament[1],"none");//1
		GUI.Label (new Rect(258,480,64,64), guiPergament[2],"none");//2
		GUI.Label (new Rect(322,480,64,64), guiPergament[3],"none");//3
		GUI.Label (new Rect(386,480,64,64), guiPergament[4],"none");//Pergamentende5
		
		GUI.Label (new Rect(130,600,64,64), guiPergament[0],"none");//Pergamentanfang6
		GUI.Label (new Rect(194,600,64,64), guiPergament[1],"none");//1
		GUI.Label (new Rect(258,600,64,64), guiPergament[2],"none");//2
		GUI.Label (new Rect(322,600,64,64), guiPergament[3],"none");//3
		GUI.Label (new Rect(386,600,64,64), guiPergament[4],"none");//Pergamentende6
		
		// From here on GUISkin001 is used, and it stays set after this method returns.
		GUI.skin=GUISkin001;
		
		GUI.Label (new Rect(440,150,128,128), gfx_wappen_1,"none");
		GUI.Label (new Rect(440,250,128,128), gfx_wappen_2,"none");
		GUI.Label (new Rect(440,350,128,128), gfx_wappen_3,"none");
		GUI.Label (new Rect(440,450,128,128), gfx_wappen_4,"none");
		
		// Each player's caption is tinted with a colour from _renderRegion for that player number.
		GUI.contentColor=_renderRegion.GetPlayerColorHell(1);
		GUI.Label (new Rect(570,200,200,23), _mainscript.GetText(138),"box");
		GUI.contentColor=_renderRegion.GetPlayerColorHell(2);
		GUI.Label (new Rect(570,300,200,23), _mainscript.GetText(144),"box");
		GUI.contentColor=_renderRegion.GetPlayerColorHell(3);
		GUI.Label (new Rect(570,400,200,23), _mainscript.GetText(149),"box");
		GUI.contentColor=_renderRegion.GetPlayerColor(4);
		GUI.Label (new Rect(570,500,200,23), _mainscript.GetText(162),"box");
		GUI.contentColor=Color.white;

		GUI.contentColor=_renderRegion.GetPlayerColorHell(1);
		// TextField returns the edited string on each pass, capped at 25 characters. The result
		// must be stored back into player_name1 or the typing would be lost on the next pass.
		player_name1=GUI.TextField(new Rect(170,200,240,23),player_name1,25);
		GUI.contentColor=_renderRegion.GetPlayerColorHell(2);
		player_name2=GUI.TextField(new Rect(170,300,240,23),player_name2,25);
		GUI.contentColor=_renderRegion.GetPlayerColor(3);
		player_name3=GUI.TextField(new Rect(170,400,240,23),player_name3,25);
		GUI.contentColor=_renderRegion.GetPlayerColor(4);
		player_name4=GUI.TextField(new Rect(170,500,240,23),player_name4,25);
		
		// Names are pushed to _mainscript on every pass, not only on OK, so the stored names track
		// the fields as the user types.
		_mainscript.SetPlayerName(1,player_name1);
		_mainscript.SetPlayerName(2,player_name2);
		_mainscript.SetPlayerName(3,player_name3);
		_mainscript.SetPlayerName(4,player_name4);
		
		//CPU, oder Spieler ?--------------------------------
		if (_mainscript.GetPlayerMensch(1)==1) {
			// A human flag of 1 shows gfx_player, and a click sets it to 0. Any other value shows
			// gfx_cpu, and a click sets it to 1. The icon therefore toggles on each click.
			if (f_ButtonLabel (800, 180, gfx_player.width, gfx_player.height, gfx_player, gfx_player,151)>0) {
				_sound.PlaySound(1,1.0f);
				_mainscript.SetPlayerMensch(1,0);}//CPU
		} else
		if (f_ButtonLabel (800, 180, gfx_cpu.width, gfx_cpu.height, gfx_cpu, gfx_cpu,151)>0) {
			_sound.PlaySound(1,1.0f);
			_mainscript.SetPlayerMensch(1,1);}
			
		if (_mainscript.GetPlayerMensch(2)==1) {
			if (f_ButtonLabel (800, 280, gfx_player.width, gfx_player.height, gfx_player, gfx_player,151)>0) {
				_sound.PlaySound(1,1.0f);
				_mainscript.SetPlayerMensch(2,0);}
		} else
		if (f_ButtonLabel (800, 280, gfx_cpu.width, gfx_cpu.height, gfx_cpu, gfx_cpu,151)>0) {
			_sound.PlaySound(1,1.0f);
			_mainscript.SetPlayerMensch(2,1);}	
			
		if (_mainscript.GetPlayerMensch(3)==1) {
			if (f_ButtonLabel (800, 380, gfx_player.width, gfx_player.height, gfx_player, gfx_player,151)>0) {
				_sound.PlaySound(1,1.0f);
				_mainscript.SetPlayerMensch(3,0);}
		} else
		if (f_ButtonLabel (800, 380, gfx_cpu.width, gfx_cpu.height, gfx_cpu, gfx_cpu,151)>0) {
			_sound.PlaySound(1,1.0f);
			_mainscript.SetPlayerMensch(3,1);}	

		if (_mainscript.GetPlayerMensch(4)==1) {
			if (f_ButtonLabel (800, 480, gfx_player.width, gfx_player.height, gfx_player, gfx_player,151)>0) {
				_sound.PlaySound(1,1.0f);
				_mainscript.SetPlayerMensch(4,0);}
		} else
		if (f_ButtonLabel (800, 480, gfx_cpu.width, gfx_cpu.height, gfx_cpu, gfx_cpu,151)>0) {
			_sound.PlaySound(1,1.0f);
			_mainscript.SetPlayerMensch(4,1);}
		//------------------------------------Abbrechen
		if (f_ButtonLabel (760, 650, b_abbrechen.width, b_abbrechen.height, b_abbrechen, b_abbrechen_down,151)>0)	{
			// Cancel leaves setup by going to game state 4, the same state the save slot screens
			// use for cancel.
			_sound.PlaySound(1,1.0f);
			_mainscript.SetGameState(4);
		}

		//Berechnung, ob nur CPU-Spieler mitspielen
		int nurCPU=1;
		// nurCPU is worked out after the toggles, so a toggle clicked in this pass already counts.
		// It stays 1 only if no player flag equals 1.
		if (_mainscript.GetPlayerMensch(1)==1)nurCPU=0;
		if (_mainscript.GetPlayerMensch(2)==1)nurCPU=0;
		if (_mainscript.GetPlayerMensch(3)==1)nurCPU=0;
		if (_mainscript.GetPlayerMensch(4)==1)nurCPU=0;
		// Warning text 219 with a one-pixel black shadow, shown while every player is CPU.
		if (nurCPU==1) {
			GUI.contentColor=Color.black;
			GUI.Label(new Rect(211,639,600,23),_mainscript.GetText(219),"box");
			
			GUI.contentColor=Color.white;
			GUI.Label(new Rect(212,640,600,23),_mainscript.GetText(219),"box");
			GUI.contentColor=Color.white;
		}
		//Schwierigkeitsgrad---------------------------------
		int schwierigkeitsgrad=_mainscript.GetSchwierigkeit();
		// Unity's HorizontalScrollbar with thumb size 1 over 0..3 can reach at most 2. The int
		// cast truncates, so 1.7 becomes 1, giving levels 0, 1 and 2.
		schwierigkeitsgrad=(int)GUI.HorizontalScrollbar(new Rect(241, 625, 165, 40), schwierigkeitsgrad,1,0, 3);	
		_mainscript.SetSchwierigkeit(schwierigkeitsgrad);
		GUI.contentColor=Color.white;
		GUI.Label (new Rect(178,600,64,64), gfx_cpu,"none");
		// Re-read so the label shows the value held in _mainscript. A value outside 0..2 shows no
		// label.
		schwierigkeitsgrad=_mainscript.GetSchwierigkeit();
		if (schwierigkeitsgrad==0) GUI.Label(new Rect(470,620,200,23),_mainscript.GetText(281),"box");
		else if (schwierigkeitsgrad==1) GUI.Label(new Rect(470,620,200,23),_mainscript.GetText(282),"box");
		else if (schwierigkeitsgrad==2) GUI.Label(new Rect(470,620,200,23),_mainscript.GetText(283),"box");
		
		
		
		
		//------------------------------------OK
		if (f_ButtonLabel (840, 650, b_ok.width, b_ok.height, b_ok, b_ok_down,151)>0 && nurCPU==0)	{
			// Reached only when OK is clicked and nurCPU is 0. With only CPU players the button
			// still draws and reacts, but this block is skipped.
			_sound.PlaySound(1,1.0f);
			// InitGame runs before the game state and owner are set.
			_mainscript.InitGame();
			_mainscript.SetGameState(1000);
			// The owner becomes the first player flagged human, checked from 1 to 4. For example,
			// if players 2 and 4 are human the owner is 2. If no flag reads 1 here, owner and
			// aktivScreen stay unchanged.
			if (_mainscript.GetPlayerMensch(1)==1){
				_mainscript.SetOwnerID(1);
				aktivScreen=15;
			} else 
			if (_mainscript.GetPlayerMensch(2)==1){
				_mainscript.SetOwnerID(2);
				aktivScreen=15;
			} else 
			if (_mainscript.GetPlayerMensch(3)==1){
				_mainscript.SetOwnerID(3);
				aktivScreen=15;
			} else 
			if (_mainscript.GetPlayerMensch(4)==1){
				_mainscript.SetOwnerID(4);
				aktivScreen=15;
			}
		}
	}
	
//------------------------------
// <a name=""> SELECT SLOT  </a>
//------------------------------
	public virtual void f_RenderSelectSaveslotScreen()	{
		if (sprache==0)
			_renderRegion.RenderSprite(0,0,gfxTitel.width,gfxTitel.height,gfxTitel,102,col_standard);
		else
			_renderRegion.RenderSprite(0,0,gfxTitelEng.width,gfxTitelEng.height,gfxTitelEng,102,col_standard);
		// Same frame and parchment banner as the setup screen, on a smaller 600×400 box.
		GUI.skin=GUISkin002;
		GUI.Label (new Rect(210,120,600,400), "","box");

		GUI.Label (new Rect(360,80,64,64), guiPergament[0],"none");//Pergamentanfang1
		GUI.Label (new Rect(424,80,64,64), guiPergament[1],"none");//1
		GUI.Label (new Rect(488,80,64,64), guiPergament[2],"none");//2
		GUI.Label (new Rect(552,80,64,64), guiPergament[3],"none");//3
		GUI.Label (new Rect(616,80,64,64), guiPergament[4],"none");//Pergamentende1

		// The heading is centred on x 512 using the width measured by myStyle. For example, a
		// width of 200 puts the white copy at 412 and the black shadow at 411.
		Vector2 size=myStyle.CalcSize(new GUIContent(_mainscript.GetText(229)));
		GUI.contentColor=Color.black;
		GUI.color=Color.black;
		GUI.Label(new Rect(511-(size.x/2),95,300,80),_mainscript.GetText(229));
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		GUI.Label(new Rect(512-(size.x/2),96,300,80),_mainscript.GetText(229));

		GUI.skin=GUISkin001;
		// Re-measured, because the subheading is a different text with its own width.
		size=myStyle.CalcSize(new GUIContent(_mainscript.GetText(230)));
		GUI.contentColor=Color.black;
		GUI.color=Color.black;
		GUI.Label(new Rect(511-(size.x/2),139,600,80),_mainscript.GetText(230));
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		GUI.Label(new Rect(512-(size.x/2),140,600,80),_mainscript.GetText(230));
	
		GUI.contentColor=Color.black;
		GUI.color=Color.black;
		// Each slot row shows the ReturnSaveSlot1 text in a shadowed box at x 390, with its OK
		// button at x 360, 15 pixels higher. Rows step 90 pixels down.
		GUI.Label (new Rect(389,204,270,35),_mainscript.ReturnSaveSlot1(),"Box");
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		GUI.Label (new Rect(390,205,270,35),_mainscript.ReturnSaveSlot1(),"Box");
		// A click stores slot 1 in _mainscript, then switches to game state 5. Slots 2 and 3 below
		// do the same with their own numbers.
		if (f_ButtonLabel (360, 190, b_ok.width, b_ok.height, b_ok, b_ok_down,151)>0)	{
			_sound.PlaySound(1,1.0f);
			_mainscript.SetSaveSlot(1);
			_mainscript.SetGameState(5);
		}
		
		GUI.contentColor=Color.black;
		GUI.color=Color.black;
		GUI.Label (new Rect(389,294,270,35),_mainscript.ReturnSaveSlot2(),"Box");
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		GUI.Label (new Rect(390,295,270,35),_mainscript.ReturnSaveSlot2(),"Box");
		if (f_ButtonLabel (360, 280, b_ok.width, b_ok.height, b_ok, b_ok_down,151)>0)	{
			_sound.PlaySound(1,1.0f);
			_mainscript.SetSaveSlot(2);
			_mainscript.SetGameState(5);
		}
		
		GUI.contentColor=Color.black;
		GUI.color=Color.black;
		GUI.Label (new Rect(389,384,270,35),_mainscript.ReturnSaveSlot3(),"Box");
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		GUI.Label (new Rect(390,385,270,35),_mainscript.ReturnSaveSlot3(),"Box");
		if (f_ButtonLabel (360, 370, b_ok.width, b_ok.height, b_ok, b_ok_down,151)>0)	{
			_sound.PlaySound(1,1.0f);
			_mainscript.SetSaveSlot(3);
			_mainscript.SetGameState(5);
		}
		
		// Cancel goes to game state 4 without setting a slot.
		if (f_ButtonLabel (735, 443, b_abbrechen.width, b_abbrechen.height, b_abbrechen, b_abbrechen_down,151)>0)	{
			_sound.PlaySound(1,1.0f);
			_mainscript.SetGameState(4);
		}
		
	}
	
	
//------------------------------
// <a name=""> LOAD SLOT  </a>
//------------------------------
	public virtual void f_RenderLoadSaveslotScreen()	{
		// Same layout as the save slot screen; only the subheading (text 231) and the button
		// action differ.
		if (sprache==0)
			_renderRegion.RenderSprite(0,0,gfxTitel.width,gfxTitel.height,gfxTitel,102,col_standard);
		else
			_renderRegion.RenderSprite(0,0,gfxTitelEng.width,gfxTitelEng.height,gfxTitelEng,102,col_standard);
		GUI.skin=GUISkin002;
		GUI.Label (new Rect(210,120,600,400), "","box");

		GUI.Label (new Rect(360,80,64,64), guiPergament[0],"none");//Pergamentanfang1
		GUI.Label (new Rect(424,80,64,64), guiPergament[1],"none");//1
		GUI.Label (new Rect(488,80,64,64), guiPergament[2],"none");//2
		GUI.Label (new Rect(552,80,64,64), guiPergament[3],"none");//3
		GUI.Label (new Rect(616,80,64,64), guiPergament[4],"none");//Pergamentende1

		Vector2 size=myStyle.CalcSize(new GUIContent(_mainscript.GetText(229)));
		GUI.contentColor=Color.black;
		GUI.color=Color.black;
		GUI.Label(new Rect(511-(size.x/2),95,300,80),_mainscript.GetText(229));
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		GUI.Label(new Rect(512-(size.x/2),96,300,80),_mainscript.GetText(229));

		GUI.skin=GUISkin001;
		size=myStyle.CalcSize(new GUIContent(_mainscript.GetText(231)));
		GUI.contentColor=Color.black;
		GUI.color=Color.black;
		GUI.Label(new Rect(511-(size.x/2),139,600,80),_mainscript.GetText(231));
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		GUI.Label(new Rect(512-(size.x/2),140,600,80),_mainscript.GetText(231));
	
		GUI.contentColor=Color.black;
		GUI.color=Color.black;
		GUI.Label (new Rect(389,204,270,35),_mainscript.ReturnSaveSlot1(),"Box");
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		GUI.Label (new Rect(390,205,270,35),_mainscript.ReturnSaveSlot1(),"Box");
		// The slot is set before LoadGame, which takes no slot argument. Game state 1000 is set
		// after the load.
		if (f_ButtonLabel (360, 190, b_ok.width, b_ok.height, b_ok, b_ok_down,151)>0)	{
			_sound.PlaySound(1,1.0f);
			_mainscript.SetSaveSlot(1);
			_mainscript.LoadGame();
			_mainscript.SetGameState(1000);
		}
		
		GUI.contentColor=Color.black;
		GUI.color=Color.black;
		GUI.Label (new Rect(389,294,270,35),_mainscript.ReturnSaveSlot2(),"Box");
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		GUI.Label (new Rect(390,295,270,35),_mainscript.ReturnSaveSlot2(),"Box");
		if (f_ButtonLabel (360, 280, b_ok.width, b_ok.height, b_ok, b_ok_down,151)>0)	{
			_sound.PlaySound(1,1.0f);
			_mainscript.SetSaveSlot(2);
			_mainscript.LoadGame();
			_mainscript.SetGameState(1000);
		}
		
		GUI.contentColor=Color.black;
		GUI.color=Color.black;
		GUI.Label (new Rect(389,384,270,35),_mainscript.ReturnSaveSlot3(),"Box");
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		GUI.Label (new Rect(390,385,270,35),_mainscript.ReturnSaveSlot3(),"Box");
		if (f_ButtonLabel (360, 370, b_ok.width, b_ok.height, b_ok, b_ok_down,151)>0)	{
			_sound.PlaySound(1,1.0f);
			_mainscript.SetSaveSlot(3);
			_mainscript.LoadGame();
			_mainscript.SetGameState(1000);
		}

		// Cancel goes to game state 4 without loading anything.
		if (f_ButtonLabel (735, 443, b_abbrechen.width, b_abbrechen.height, b_abbrechen, b_abbrechen_down,151)>0)	{
			_sound.PlaySound(1,1.0f);
			_mainscript.SetGameState(4);
		}
	}
}
