/*
 * Draws the lose, win and main menu screens with Unity's immediate-mode GUI, so each method has to
 * run from OnGUI on every frame its screen is visible. Each one paints the title image in the
 * selected language and switches to GUISkin002. It draws shadowed text by painting it in black one
 * pixel up and left, then in white on top, and it switches back to GUISkin001 at the end. Button
 * clicks play sound 1 and then hand control to _mainscript through SetGameState, or quit the
 * application.
 */
using UnityEngine;

//This script contains all code required for the user interface of the game.
//Updates the GUI element.
public partial class updateGUI : MonoBehaviour {
	
	/// <summary>
	/// Lose screen: a parchment header strip, the centred heading text 232, three body texts and a
	/// single button that switches the game state to 4.
	/// </summary>
	public virtual void f_RenderVerlorenScreen(){
		// A sprache of 0 selects gfxTitel; any other value selects gfxTitelEng.
		if(sprache==0)_renderRegion.RenderSprite(0f, 0f, gfxTitel.width, gfxTitel.height, gfxTitel, 102, col_standard);
		else _renderRegion.RenderSprite(0f, 0f, gfxTitelEng.width, gfxTitelEng.height, gfxTitelEng, 102, col_standard);
		
		GUI.skin = GUISkin002;

		GUI.Label(new Rect(210, 120, 600, 400), string.Empty, "box");

		//insert the pergament texture boundaries:
		GUI.Label(new Rect(360, 80, 64, 64), guiPergament[0], "none");
		// Together with the tile above, five 64 px tiles placed side by side cover x = 360 to 680,
		// so guiPergament needs at least five entries.
		GUI.Label(new Rect(360+64, 80, 64, 64), guiPergament[1], "none");
		GUI.Label(new Rect(360+128, 80, 64, 64), guiPergament[2], "none");
		GUI.Label(new Rect(360+192, 80, 64, 64), guiPergament[3], "none");
		GUI.Label(new Rect(360+256, 80, 64, 64), guiPergament[4], "none");
			
		//calculating the width of the text
		Vector2 textwidth = myStyle.CalcSize(new GUIContent(_mainscript.GetText(232)));
			
		// The heading is centred on x = 512 using its measured width, so a 240 px text starts at
		// 392. The black copy is drawn first and shifted by one pixel, so the white copy on top
		// appears to have a drop shadow. Both GUI.color and GUI.contentColor are set because each
		// of them tints the label.
		GUI.contentColor = Color.black;
		GUI.color = Color.black;
		GUI.Label(new Rect((512-textwidth.x/2)- 1, 95, 300, 80), _mainscript.GetText(232));
		GUI.contentColor = Color.white;
		GUI.color = Color.white;
		GUI.Label(new Rect((512-textwidth.x/2), 96, 300, 80), _mainscript.GetText(232));
		
		GUI.contentColor = Color.black;
		GUI.color = Color.black;
		GUI.Label(new Rect(360-1, 160-1, 600, 400), _mainscript.GetText(233));
		GUI.contentColor = Color.white;
		GUI.color = Color.white;
		GUI.Label(new Rect(360, 160, 600, 400), _mainscript.GetText(233));
		
		GUI.contentColor = Color.black;
		GUI.color = Color.black;
		GUI.Label(new Rect(230-1, 200-1, 520, 400), _mainscript.GetText(234));
		GUI.contentColor = Color.white;
		GUI.color = Color.white;
		GUI.Label(new Rect(230, 200, 520, 400), _mainscript.GetText(234));
		
		GUI.contentColor = Color.black;
		GUI.color = Color.black;
		GUI.Label(new Rect(230-1, 330-1, 520, 400), _mainscript.GetText(235));
		GUI.contentColor = Color.white;
		GUI.color = Color.white;
		GUI.Label(new Rect(230, 330, 520, 400), _mainscript.GetText(235));
		
		//menu screen:
		GUI.contentColor = Color.black;
		GUI.color = Color.black;
		GUI.Label(new Rect(390-1, 465-1, 270, 35), _mainscript.GetText(130), "Box");
		GUI.contentColor = Color.white;
		GUI.color = Color.white;
		GUI.Label(new Rect(390, 465, 270, 35), _mainscript.GetText(130), "Box");
		// f_ButtonLabel draws the b_ok button, and a positive return value counts as a click. The
		// label box above sits 30 px right of and 15 px below the button position, so the text
		// lies over the button graphic.
		if (f_ButtonLabel(360, 450, b_ok.width, b_ok.height, b_ok, b_ok_down, 151)>0){
			_sound.PlaySound(1, 1f);
			_mainscript.SetGameState(4);
		}
		
		// Switching back to GUISkin001 keeps the GUI code that runs after this screen in its usual
		// skin.
		GUI.skin = GUISkin001;
	}
	
		//end of the game:
	//win and lose screen
	public virtual void f_RenderWinScreen(){
		// Win screen: the header shows the current owner's name, followed by three texts and that
		// owner's coat of arms. It has two buttons: the upper one sets game state 1000, and the
		// lower one sets 4, as on the lose screen.
		if(sprache==0)_renderRegion.RenderSprite(0f, 0f, gfxTitel.width, gfxTitel.height, gfxTitel, 102, col_standard);
		else _renderRegion.RenderSprite(0f, 0f, gfxTitelEng.width, gfxTitelEng.height, gfxTitelEng, 102, col_standard);
		
		GUI.skin = GUISkin002;

		GUI.Label(new Rect(210, 120, 600, 400), string.Empty, "box");

		//insert the pergament texture boundaries:
		GUI.Label(new Rect(360, 80, 64, 64), guiPergament[0], "none");
		GUI.Label(new Rect(360+64, 80, 64, 64), guiPergament[1], "none");
		GUI.Label(new Rect(360+128, 80, 64, 64), guiPergament[2], "none");
		GUI.Label(new Rect(360+192, 80, 64, 64), guiPergament[3], "none");
		GUI.Label(new Rect(360+256, 80, 64, 64), guiPergament[4], "none");
			
		//calculating the width of the text
		Vector2 textwidth = myStyle.CalcSize(new GUIContent(_mainscript.GetPlayerName(_mainscript.GetOwnerID())));
			
		GUI.contentColor = Color.black;
		GUI.color = Color.black;
		// The winner's name uses the same centring and one-pixel shadow as the lose screen
		// heading. For example, a 180 px name starts at x = 422.
		GUI.Label(new Rect((512-textwidth.x/2)- 1, 95, 300, 80), _mainscript.GetPlayerName(_mainscript.GetOwnerID()));
		GUI.contentColor = Color.white;
		GUI.color = Color.white;
		GUI.Label(new Rect((512-textwidth.x/2), 96, 300, 80), _mainscript.GetPlayerName(_mainscript.GetOwnerID()));
		
		//win or lose text
		GUI.contentColor = Color.black;
		GUI.color = Color.black;
		GUI.Label(new Rect(360-1, 160-1, 600, 400), _mainscript.GetText(226));
		GUI.contentColor = Color.white;
		GUI.color = Color.white;
		GUI.Label(new Rect(360, 160, 600, 400), _mainscript.GetText(226));
		
		GUI.contentColor = Color.black;
		GUI.color = Color.black;
		GUI.Label(new Rect(230-1, 200-1, 520, 400), _mainscript.GetText(227));
		GUI.contentColor = Color.white;
		GUI.color = Color.white;
		GUI.Label(new Rect(230, 200, 520, 400), _mainscript.GetText(227));
		
		GUI.contentColor = Color.black;
		GUI.color = Color.black;
		GUI.Label(new Rect(230-1, 300-1, 520, 400), _mainscript.GetText(228));
		GUI.contentColor = Color.white;
		GUI.color = Color.white;
		GUI.Label(new Rect(230, 300, 520, 400), _mainscript.GetText(228));
		
		//render the wappen of winning player:
		int playerID = _mainscript.GetOwnerID();
		// Coats of arms exist only for owner IDs 1 to 4, so any other ID draws no arms.
		if(playerID==1)GUI.Label(new Rect(230, 50, 128, 128), gfx_wappen_1,"none");
		else if(playerID==2)GUI.Label(new Rect(230, 50, 128, 128), gfx_wappen_2,"none");
		else if(playerID==3)GUI.Label(new Rect(230, 50, 128, 128), gfx_wappen_3,"none");
		else if(playerID==4)GUI.Label(new Rect(230, 50, 128, 128), gfx_wappen_4,"none");
			
		//menu screen:
		GUI.contentColor = Color.black;
		GUI.color = Color.black;
		GUI.Label(new Rect(390-1, 395-1, 270, 35), _mainscript.GetText(129), "Box");
		GUI.contentColor = Color.white;
		GUI.color = Color.white;
		GUI.Label(new Rect(390, 395, 270, 35), _mainscript.GetText(129), "Box");
		// Both buttons are tested on every frame. A click plays sound 1 before the game state
		// changes.
		if (f_ButtonLabel(360, 380, b_ok.width, b_ok.height, b_ok, b_ok_down, 151)>0){
			_sound.PlaySound(1, 1f);
			_mainscript.SetGameState(1000);
		}
		
		GUI.contentColor = Color.black;
		GUI.color = Color.black;
		GUI.Label(new Rect(390-1, 465-1, 270, 35), _mainscript.GetText(130), "Box");
		GUI.contentColor = Color.white;
		GUI.color = Color.white;
		GUI.Label(new Rect(390, 465, 270, 35), _mainscript.GetText(130), "Box");
		if (f_ButtonLabel(360, 450, b_ok.width, b_ok.height, b_ok, b_ok_down, 151)>0){
			_sound.PlaySound(1, 1f);
			_mainscript.SetGameState(4);
		}
		
		GUI.skin = GUISkin001;
	}
		
	//main-screen:
	public virtual void f_RenderMainScreen(){
		// Main menu: three buttons stacked 80 px apart. The first sets game state 6 and then calls
		// InitPlayerNames, the second sets state 7, and the third calls Application.Quit, which
		// does nothing inside the Unity editor.
		if(sprache==0)_renderRegion.RenderSprite(0f, 0f, gfxTitel.width, gfxTitel.height, gfxTitel, 102, col_standard);
		else _renderRegion.RenderSprite(0f, 0f, gfxTitelEng.width, gfxTitelEng.height, gfxTitelEng, 102, col_standard);

			
		//menu screen:
		GUI.skin = GUISkin002;
		
		
		GUI.contentColor = Color.black;
		GUI.color = Color.black;
		GUI.Label(new Rect(690-1, 485-1, 270, 35), _mainscript.GetText(128), "Box");
		GUI.contentColor = Color.white;
		GUI.color = Color.white;
		GUI.Label(new Rect(690, 485, 270, 35), _mainscript.GetText(128), "Box");
		if (f_ButtonLabel(660, 470, b_ok.width, b_ok.height, b_ok, b_ok_down, 151)>0){
			_sound.PlaySound(1, 1f);
			_mainscript.SetGameState(6);
			// InitPlayerNames runs only after the state change, once per click on the first
			// button.
			InitPlayerNames();
		}
		
		GUI.contentColor = Color.black;
		GUI.color = Color.black;
		GUI.Label(new Rect(690-1, 565-1, 270, 35), _mainscript.GetText(129), "Box");
		GUI.contentColor = Color.white;
		GUI.color = Color.white;
		GUI.Label(new Rect(690, 565, 270, 35), _mainscript.GetText(129), "Box");
		if (f_ButtonLabel(660, 550, b_ok.width, b_ok.height, b_ok, b_ok_down, 151)>0){
			_sound.PlaySound(1, 1f);
			_mainscript.SetGameState(7);
		}
		
		GUI.contentColor = Color.black;
		GUI.color = Color.black;
		GUI.Label(new Rect(690-1, 645-1, 270, 35), _mainscript.GetText(130), "Box");
		GUI.contentColor = Color.white;
		GUI.color = Color.white;
		GUI.Label(new Rect(690, 645, 270, 35), _mainscript.GetText(130), "Box");
		if (f_ButtonLabel(660, 630, b_ok.width, b_ok.height, b_ok, b_ok_down, 151)>0){
			_sound.PlaySound(1, 1f);
			Application.Quit();
		}
		
		// The default skin is restored here, as on the other screens.
		GUI.skin = GUISkin001;
		
	}

}
