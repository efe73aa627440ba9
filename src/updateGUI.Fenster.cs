/*
 * Draws the game's pop-up windows with Unity's immediate-mode GUI and also advances a round. Each
 * window method runs on every GUI pass while aktivScreen selects it, and it reads and writes
 * player and region state through _mainscript. Shared helpers draw the frame and title, a 0–10
 * slider with OK and cancel, a seven-row list paged by buf_scroll, and the upkeep rows. Buttons
 * switch windows by setting aktivScreen. Slider and sale values live in buffer fields between
 * frames and are cleared once their window is left, so stored values change only when OK is
 * pressed.
 */
using UnityEngine;

//Die Fenster Kornkammer, Finanzen, Regionen, Militär, Marktplatz, Kaiser, Kathedrale und Beenden,
//die Hinweise des Tutorials und die Berechnung einer neuen Runde.
public partial class updateGUI : MonoBehaviour {
	/// <summary>
	/// -1 marks the buffer as not loaded, so the granary window fetches the stored allotment on its
	/// next draw; otherwise it holds the slider value between frames.
	/// </summary>
	private int buf_korn_zugewiesen=-1;
	private int buf_steuersatz=-1;

	/// <summary>
	/// Increments the round, then gives each region 1 to 80 weather 1 when Random.value exceeds 0.8
	/// (about one region in five) and weather 0 otherwise.
	/// </summary>
	public virtual void f_BerechneRunde(){
		_mainscript.SetRunde(_mainscript.GetRunde()+1);
		for(int i=1;i<=80;i++){
			if(Random.value>0.8f)_mainscript.SetRegionWetter(i,1);
			else _mainscript.SetRegionWetter(i,0);
		}
		//die Schlachten der Runde: f_ZeigeKampf geht die Regionen durch
		akt_KampfRegion=1;
		kampfScreen=0;
	}

	public virtual void f_RenderTutorial(int n){
		// Nothing is drawn while the tutorial is off or once hint n has been confirmed; pressing
		// OK sets tutorial[n] to 1, so each hint is dismissed once.
		if(tutorial_aktiv==0 || tutorial[n]==1)return;
		tutorial_show=1;
		// Window code leaves the GUI colours black, so they are set back to white before the hint
		// box and button.
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		GUI.Label(new Rect(300,500,420,90),_mainscript.GetText(97+n),"box");
		if(f_Button(730,510,b_ok,b_ok_down,160)>0){
			tutorial[n]=1;
			_sound.PlaySound(1,1);
		}
	}

	public virtual void InitPlayerNames(){
		player_name1=f_NameOderVorgabe(1);
		player_name2=f_NameOderVorgabe(2);
		player_name3=f_NameOderVorgabe(3);
		player_name4=f_NameOderVorgabe(4);
	}

	/// <summary>
	/// An empty stored name falls back to text 235+p, so players 1 to 4 use texts 236 to 239.
	/// </summary>
	private string f_NameOderVorgabe(int p){
		if(_mainscript.GetPlayerName(p).Length>0)return _mainscript.GetPlayerName(p);
		return _mainscript.GetText(235+p);
	}

	/// <summary>
	/// Draws the background sprite and the white title box, then leaves both GUI colours black for
	/// the caller's labels; callers switch back to white before drawing buttons or scrollbars.
	/// </summary>
	private void f_RenderFenster(int titel){
		_renderRegion.RenderSprite(256,60,gfxMenue512.width,gfxMenue512.height,gfxMenue512,102,col_standard);
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		GUI.Label(new Rect(300,150,420,25),_mainscript.GetText(titel),"Box");
		GUI.contentColor=Color.black;
		GUI.color=Color.black;
	}

	/// <summary>
	/// Switches to the given screen without storing anything; callers that keep slider buffers
	/// notice the changed aktivScreen and discard them.
	/// </summary>
	private void f_Abbrechen(int zurueck){
		if(f_Button(680,420,b_abbrechen,b_abbrechen_down,151)>0){
			aktivScreen=zurueck;
			_sound.PlaySound(1,1);
		}
	}

	//Soldaten (kanonen 0) oder Kanonen (kanonen 1) des Spielers am Zug, die nach Region i unterwegs sind
	private int f_Unterwegs(int i,int kanonen){
		// Picks the getter of the player on turn; an owner id outside 1 to 4 gives 0.
		switch(_mainscript.GetOwnerID()){
			case 1: return kanonen==1?_mainscript.GetRegionKanonenPlayer1(i):_mainscript.GetRegionSoldatenPlayer1(i);
			case 2: return kanonen==1?_mainscript.GetRegionKanonenPlayer2(i):_mainscript.GetRegionSoldatenPlayer2(i);
			case 3: return kanonen==1?_mainscript.GetRegionKanonenPlayer3(i):_mainscript.GetRegionSoldatenPlayer3(i);
			case 4: return kanonen==1?_mainscript.GetRegionKanonenPlayer4(i):_mainscript.GetRegionSoldatenPlayer4(i);
		}
		return 0;
	}

	//Besatzung der eigenen Region i
	private int f_Besatzung(int i,int kanonen){
		// Regions held by someone else count as empty, so only the current player's garrisons
		// enter lists and upkeep.
		if(_mainscript.GetRegionOwner(i)!=_mainscript.GetOwnerID())return 0;
		return kanonen==1?_mainscript.GetRegionKanonen(i):_mainscript.GetRegionSoldaten(i);
	}

	//Sold einer Runde, wie f_Calc_Ressources ihn zahlt
	private int f_Sold(int kanonen){
		int n=0;
		// Example: garrisons of 30 soldiers plus 5 underway, with GetSoldSoldat 2, give (30+5)*2 =
		// 70.
		for(int i=1;i<=80;i++)n+=f_Besatzung(i,kanonen)+f_Unterwegs(i,kanonen);
		return kanonen==1?n*_mainscript.GetSoldKanone():n*_mainscript.GetSoldSoldat();
	}

	private void f_RenderSold(int y){
		// Soldier and cannon upkeep go on two rows, y and y+25, shown with a minus sign.
		GUI.Label(new Rect(310,y,200,25),_mainscript.GetText(43));
		GUI.Label(new Rect(510,y,100,25),"-"+f_Sold(0));
		GUI.Label(new Rect(310,y+25,200,25),_mainscript.GetText(44));
		GUI.Label(new Rect(510,y+25,100,25),"-"+f_Sold(1));
	}

	//Liste mit 7 Zeilen, geblättert mit buf_scroll
	private void f_RenderBlaettern(int anzahl){
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		// With size 1 and range 0 to anzahl-6, the offset runs from 0 to anzahl-7. For 10 entries
		// the largest offset is 3, which shows rows 3 to 9. Up to seven entries need no scrollbar.
		if(anzahl>7)buf_scroll=(int)GUI.HorizontalScrollbar(new Rect(300,395,280,20),buf_scroll,1,0,anzahl-6);
		GUI.contentColor=Color.black;
		GUI.color=Color.black;
	}

	//Regler von 0 bis 10 mit OK und Abbrechen; 1, wenn OK den Wert übernimmt
	private int f_RenderRegler(ref int wert,int y){
		int ok=0;
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		GUI.Label(new Rect(645,y-5,50,25),wert.ToString(),"box");
		// Size 1 on the range 0 to 11 limits the value to 0 to 10, and it is written back through
		// ref on every frame.
		wert=(int)GUI.HorizontalScrollbar(new Rect(310,y,300,40),wert,1,0,11);
		// Only OK returns 1, so the caller commits the buffer; OK and cancel both go back to
		// screen 0.
		if(f_Button(600,420,b_ok,b_ok_down,151)>0){
			ok=1;
			aktivScreen=0;
			_sound.PlaySound(1,1);
		}
		f_Abbrechen(0);
		return ok;
	}

	public virtual void f_RenderKornkammerScreen(){
		int p=_mainscript.GetOwnerID();
		int bev=_mainscript.GetPlayerBevoelkerung(p);
		// The stored allotment is loaded only on the first frame after the buffer was cleared, so
		// slider moves survive redraws.
		if(buf_korn_zugewiesen<0)buf_korn_zugewiesen=_mainscript.GetPlayerKornZugewiesen(p);
		f_RenderFenster(11);
		GUI.Label(new Rect(310,210,170,25),_mainscript.GetText(55));
		GUI.Label(new Rect(480,210,200,25),_mainscript.GetPlayerKornkammer(p).ToString());
		GUI.Label(new Rect(310,240,170,25),_mainscript.GetText(52));
		GUI.Label(new Rect(480,240,200,25),bev.ToString());
		GUI.Label(new Rect(310,280,170,25),_mainscript.GetText(56));
		GUI.Label(new Rect(310,360,170,25),_mainscript.GetText(57));
		// Shows population times slider times 0.5; 200 people at setting 4 give 400.
		GUI.Label(new Rect(480,360,200,25),(bev*buf_korn_zugewiesen*0.5f).ToString());
		if(f_RenderRegler(ref buf_korn_zugewiesen,310)==1)_mainscript.SetPlayerKornZugewiesen(p,buf_korn_zugewiesen);
		// Once OK or cancel has changed aktivScreen away from 2, the buffer is reset so the next
		// opening shows the stored value.
		if(aktivScreen!=2)buf_korn_zugewiesen=-1;
	}

	public virtual void f_RenderFinanzenScreen(){
		int p=_mainscript.GetOwnerID();
		int bev=_mainscript.GetPlayerBevoelkerung(p);
		if(buf_steuersatz<0)buf_steuersatz=_mainscript.GetPlayerSteuern(p);
		f_RenderFenster(61);
		GUI.Label(new Rect(310,210,170,25),_mainscript.GetText(275));
		GUI.Label(new Rect(480,210,200,25),_mainscript.GetPlayerGold(p).ToString());
		GUI.Label(new Rect(310,240,170,25),_mainscript.GetText(58));
		GUI.Label(new Rect(310,320,200,25),_mainscript.GetText(41));
		// Shows population times tax setting times GetSteuern; 200 people, setting 3 and rate 1
		// give +600.
		GUI.Label(new Rect(510,320,100,25),"+"+(bev*buf_steuersatz*_mainscript.GetSteuern()));
		f_RenderSold(345);
		if(f_RenderRegler(ref buf_steuersatz,270)==1)_mainscript.SetPlayerSteuern(p,buf_steuersatz);
		// Same reset as in the granary window, here tied to screen 10.
		if(aktivScreen!=10)buf_steuersatz=-1;
	}

	public virtual void f_RenderRegionenScreen(){
		f_RenderFenster(10);
		int[] liste=new int[80];
		int anzahl=0;
		// Owned region numbers are gathered in ascending order; at most 80 fit the array.
		for(int i=1;i<=80;i++)if(_mainscript.GetRegionOwner(i)==_mainscript.GetOwnerID())liste[anzahl++]=i;
		GUI.Label(new Rect(480,200,80,25),_mainscript.GetText(52));
		GUI.Label(new Rect(580,200,70,25),_mainscript.GetText(17));
		GUI.Label(new Rect(650,200,70,25),_mainscript.GetText(18));
		for(int k=0;k<7 && buf_scroll+k<anzahl;k++){
			int i=liste[buf_scroll+k];
			int y=225+k*24;
			GUI.Label(new Rect(310,y,170,24),_renderRegion.GetRegionName(i));
			GUI.Label(new Rect(480,y,80,24),_mainscript.GetRegionBevoelkerung(i).ToString());
			GUI.Label(new Rect(580,y,70,24),_mainscript.GetRegionSoldaten(i).ToString());
			GUI.Label(new Rect(650,y,70,24),_mainscript.GetRegionKanonen(i).ToString());
			// An invisible button covers the whole row. It selects the region and offsets the map
			// by 512 minus its x and 300 minus its y; a region at x 900 gives a scroll of -388.
			if(f_ButtonLabel(300,y,420,24,null_image,null_image,151)>0){
				_mainscript.SetActiveRegionSimple(i);
				_mainscript.SetMapScrollX(0-_renderRegion.GetRegionX(i)+512);
				_mainscript.SetMapScrollY(0-_renderRegion.GetRegionY(i)+300);
				aktivScreen=0;
				_sound.PlaySound(1,1);
			}
		}
		f_RenderBlaettern(anzahl);
		f_Abbrechen(0);
	}

	public virtual void f_RenderMilitaerScreen(){
		f_RenderFenster(66);
		int[] liste=new int[80];
		int anzahl=0;
		for(int i=1;i<=80;i++){
			// Regions not owned are listed too if the player has soldiers or cannons underway to
			// them.
			if(f_Besatzung(i,0)+f_Besatzung(i,1)+f_Unterwegs(i,0)+f_Unterwegs(i,1)>0)liste[anzahl++]=i;
		}
		GUI.Label(new Rect(480,200,120,25),_mainscript.GetText(17)+" / "+_mainscript.GetText(18));
		GUI.Label(new Rect(610,200,110,25),_mainscript.GetText(59));
		for(int k=0;k<7 && buf_scroll+k<anzahl;k++){
			int i=liste[buf_scroll+k];
			int y=225+k*24;
			GUI.Label(new Rect(310,y,170,24),_renderRegion.GetRegionName(i));
			GUI.Label(new Rect(480,y,120,24),f_Besatzung(i,0)+" / "+f_Besatzung(i,1));
			GUI.Label(new Rect(610,y,110,24),f_Unterwegs(i,0)+" / "+f_Unterwegs(i,1));
		}
		f_RenderBlaettern(anzahl);
		f_RenderSold(420);
		// The upkeep labels leave the colours black, so they are reset to white before the cancel
		// button.
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		f_Abbrechen(0);
	}

	//Ein Knopf mit seinem Text, wie im Hauptmenü; 1, wenn er geklickt wurde
	private int f_Wahl(int text,int y){
		GUI.Label(new Rect(390,y+15,270,35),_mainscript.GetText(text),"Box");
		// The text box is drawn before the click test; without a click it returns 0 and plays no
		// sound.
		if(f_Button(310,y,b_ok,b_ok_down,151)==0)return 0;
		_sound.PlaySound(1,1);
		return 1;
	}

	public virtual void f_RenderMarktplatzScreen(){
		f_RenderFenster(1);
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		if(f_Wahl(68,190)==1)aktivScreen=13;
		if(f_Wahl(69,270)==1)aktivScreen=14;
		f_Abbrechen(0);
		// Amounts chosen in the sell window are kept while it returns here with cancel, and
		// cleared once the marketplace itself is left.
		if(aktivScreen!=12){
			markt_korn=0;
			markt_eisen=0;
		}
	}

	public virtual void f_RenderMarktplatzVerkaufenScreen(){
		int p=_mainscript.GetOwnerID();
		f_RenderFenster(69);
		GUI.Label(new Rect(310,210,420,25),_mainscript.GetText(70));
		GUI.Label(new Rect(480,210,420,25),_mainscript.GetVerkaufKorn().ToString());
		GUI.Label(new Rect(310,310,420,25),_mainscript.GetText(71));
		GUI.Label(new Rect(480,310,420,25),_mainscript.GetVerkaufEisen().ToString());
		GUI.Label(new Rect(310,410,420,25),_mainscript.GetText(62)+":");
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		// Size 100 on the range 0 to 600 lets each amount run from 0 to 500.
		markt_korn=(int)GUI.HorizontalScrollbar(new Rect(310,240,300,40),markt_korn,100,0,600);
		markt_eisen=(int)GUI.HorizontalScrollbar(new Rect(310,340,300,40),markt_eisen,100,0,600);
		//nie mehr, als der Spieler hat
		if(markt_korn>_mainscript.GetPlayerKornkammer(p))markt_korn=(int)_mainscript.GetPlayerKornkammer(p);
		if(markt_eisen>_mainscript.GetPlayerEisen(p))markt_eisen=_mainscript.GetPlayerEisen(p);
		GUI.Label(new Rect(645,235,50,25),markt_korn.ToString(),"box");
		GUI.Label(new Rect(645,335,50,25),markt_eisen.ToString(),"box");
		_renderRegion.RenderSprite(450,203,icon_gold.width,icon_gold.height,icon_gold,103,col_standard);
		_renderRegion.RenderSprite(610,230,icon_korn.width,icon_korn.height,icon_korn,103,col_standard);
		_renderRegion.RenderSprite(450,303,icon_gold.width,icon_gold.height,icon_gold,103,col_standard);
		_renderRegion.RenderSprite(610,330,icon_eisen.width,icon_eisen.height,icon_eisen,103,col_standard);
		_renderRegion.RenderSprite(450,403,icon_gold.width,icon_gold.height,icon_gold,103,col_standard);
		// Example: 200 grain at price 2 plus 100 iron at price 5 give 900 gold.
		int erloes=markt_korn*_mainscript.GetVerkaufKorn()+markt_eisen*_mainscript.GetVerkaufEisen();
		GUI.contentColor=Color.black;
		GUI.color=Color.black;
		GUI.Label(new Rect(480,410,250,25),erloes.ToString());
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		if(f_Button(600,420,b_ok,b_ok_down,151)>0){
			aktivScreen=12;
			_sound.PlaySound(1,1);
			// Gold is credited and the goods deducted with the amounts clamped earlier in this
			// frame; the amounts are then zeroed and the window returns to screen 12.
			_mainscript.SetPlayerGold(p,_mainscript.GetPlayerGold(p)+erloes);
			_mainscript.SetPlayerKornkammer(p,_mainscript.GetPlayerKornkammer(p)-markt_korn);
			_mainscript.SetPlayerEisen(p,_mainscript.GetPlayerEisen(p)-markt_eisen);
			markt_korn=0;
			markt_eisen=0;
		}
		f_Abbrechen(12);
	}

	public virtual void f_RenderKaiserScreen(){
		int p=_mainscript.GetOwnerID();
		int r=_mainscript.GetPlayerRangID(p);
		f_RenderFenster(96);
		GUI.Label(new Rect(310,200,420,25),_mainscript.GetPlayerRang(p)+" "+_mainscript.GetPlayerName(p));
		// Below rank 6, the next rank's requirements are shown: regions owned and cathedral level
		// against GetRangRegionen and GetRangKathedrale for r+1.
		if(r<6){
			GUI.Label(new Rect(310,250,170,25),_mainscript.GetText(65));
			GUI.Label(new Rect(480,250,200,25),_mainscript.GetText(132+r));
			GUI.Label(new Rect(310,280,170,25),_mainscript.GetText(10));
			GUI.Label(new Rect(480,280,200,25),_mainscript.GetPlayerRegionen(p)+" / "+_mainscript.GetRangRegionen(r+1));
			GUI.Label(new Rect(310,310,170,25),_mainscript.GetText(67));
			GUI.Label(new Rect(480,310,200,25),_mainscript.GetPlayerKathedrale(p)+" / "+_mainscript.GetRangKathedrale(r+1));
		}
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		if(f_Button(310,400,b_kath,b_kath_down,151)>0){
			aktivScreen=18;
			_sound.PlaySound(1,1);
		}
		f_Abbrechen(0);
	}

	public virtual void f_RenderKathScreen(){
		int p=_mainscript.GetOwnerID();
		int stufe=_mainscript.GetPlayerKathedrale(p);
		// Indexed by cathedral level; level 0 maps to null and is skipped by the stufe>0 test.
		Texture2D[] bild={null,gfxKath1,gfxKath2,gfxKath3,gfxKath4,gfxKath5};
		f_RenderFenster(67);
		GUI.Label(new Rect(310,200,170,25),_mainscript.GetText(72));
		GUI.Label(new Rect(480,200,200,25),stufe+" / 5");
		if(stufe>0)_renderRegion.RenderSprite(450,240,bild[stufe].width,bild[stufe].height,bild[stufe],103,col_standard);
		if(stufe<5){
			GUI.Label(new Rect(310,380,170,25),_mainscript.GetText(22));
			// Red marks a cost above the player's gold and applies only to this label until the
			// colours are reset below.
			if(_mainscript.GetPlayerGold(p)<_mainscript.GetKostenKathedrale())GUI.contentColor=Color.red;
			GUI.Label(new Rect(480,380,200,25),_mainscript.GetKostenKathedrale().ToString());
		}
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		if(f_Button(600,420,b_ok,b_ok_down,151)>0){
			_sound.PlaySound(1,1);
			// A level is bought only below 5 and when gold covers the cost; otherwise OK just
			// plays the sound and the window stays open.
			if(stufe<5 && _mainscript.GetPlayerGold(p)>=_mainscript.GetKostenKathedrale()){
				_mainscript.SetPlayerGold(p,_mainscript.GetPlayerGold(p)-_mainscript.GetKostenKathedrale());
				_mainscript.SetPlayerKathedrale(p,stufe+1);
				aktivScreen=16;
			}
		}
		f_Abbrechen(16);
	}

	public virtual void f_RenderBeendenScreen(){
		f_RenderFenster(270);
		GUI.contentColor=Color.white;
		GUI.color=Color.white;
		// Each choice sets a different game state, 3 or 4, and closes the window through screen 0;
		// cancel goes back to 0 without changing the state.
		if(f_Wahl(240,190)==1){
			aktivScreen=0;
			_mainscript.SetGameState(3);
		}
		if(f_Wahl(241,270)==1){
			aktivScreen=0;
			_mainscript.SetGameState(4);
		}
		f_Abbrechen(0);
	}
}
