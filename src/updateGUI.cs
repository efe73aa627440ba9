/*
 * Draws immediate-mode GUI pieces for a 1024x768 layout: image buttons, and a tooltip that follows
 * the cursor. Buttons read pointer positions from the sibling mainscript component and flip y with
 * 768 into top-left GUI space. While the pointer is inside a button's box, its pressed texture is
 * drawn; a release inside the box returns 1. Hint stores text during a frame, and RenderHint draws
 * it once and clears it, so Hint calls must come before RenderHint in the same frame. Start must
 * run first, since every button uses the components it fetches.
 */
using UnityEngine;
[System.Serializable]
public partial class updateGUI : MonoBehaviour {
	private mainscript _mainscript;
	private renderRegion _renderRegion;
	private sound _sound;
	public GUIStyle myStyle;
	public GUISkin GUISkin001;
	public GUISkin GUISkin002;
	public GUISkin GUISkin003;
	private int akt_KampfRegion;
	private int kampfScreen;
	public Color col_standard;
	public Color col_green;
	private int aktivModus;
	private int PlayFanfare;
	private float volume_musik=4f;
	private int aktivScreen;
	private int aktivSlot;
	private int aktivBau;
	private int buf_scroll;
	private int sprache;
	private int boolAngreifen;
	public Texture2D[] guiTopBar;
	public Texture2D[] guiDownBar;
	public Texture2D[] guiPergament;
	public Texture2D guiMenue;
	public Texture2D guiButton;
	public Texture2D guiButtonDown;
	public Texture2D guiSlot;
	public Texture2D guiSlotVerschlossen;
	public Texture2D null_image;
	public Texture2D b_abbrechen;
	public Texture2D b_abbrechen_down;
	public Texture2D b_ok;
	public Texture2D b_ok_down;
	public Texture2D gfxEisenmine;
	public Texture2D gfxGiesserei;
	public Texture2D gfxKaserne;
	public Texture2D gfxKornfeld;
	public Texture2D gfxMarktplatz;
	public Texture2D gfxStadtmauer;
	public Texture2D slot_select;
	public Texture2D slot_select_down;
	public Texture2D gfxMenue512;
	public Texture2D icon_gold;
	public Texture2D icon_eisen;
	public Texture2D icon_korn;
	public Texture2D icon_bevoelkerung;
	public Texture2D b_angreifen;
	public Texture2D b_angreifen_down;
	public Texture2D b_rekrutieren;
	public Texture2D b_rekrutieren_down;
	public Texture2D b_rundenende;
	public Texture2D b_rundenende_down;
	public Texture2D b_armee;
	public Texture2D b_armee_down;
	public Texture2D b_finanzen;
	public Texture2D b_finanzen_down;
	public Texture2D b_kornkammer;
	public Texture2D b_kornkammer_down;
	public Texture2D b_region;
	public Texture2D b_region_down;
	public Texture2D b_markt;
	public Texture2D b_markt_down;
	public Texture2D b_kaiser;
	public Texture2D b_kaiser_down;
	public Texture2D gfxTitel;
	public Texture2D gfxTitelEng;
	public Texture2D b_kath;
	public Texture2D b_kath_down;
	public Texture2D b_beenden;
	public Texture2D b_beenden_down;
	public Texture2D b_filter_armee;
	public Texture2D b_filter_armee_down;
	public Texture2D b_filter_einwohner;
	public Texture2D b_filter_einwohner_down;
	public Texture2D gfx_player;
	public Texture2D gfx_cpu;
	public Texture2D gfx_wappen_1;
	public Texture2D gfx_wappen_2;
	public Texture2D gfx_wappen_3;
	public Texture2D gfx_wappen_4;
	public Texture2D gfx_deutsch;
	public Texture2D gfx_englisch;
	public Texture2D gfxKath1;
	public Texture2D gfxKath2;
	public Texture2D gfxKath3;
	public Texture2D gfxKath4;
	public Texture2D gfxKath5;
	private int angriff_soldaten;
	private int angriff_kanonen;
	private int rekrut_soldaten;
	private int rekrut_kanonen;
	private int markt_korn;
	private int markt_eisen;
	private float buf_bevoelkerung;
	private float buf_natuerlicher_tod;
	private float buf_geboren;
	private float buf_ausgewandert;
	private float buf_eingewandert;
	private float buf_hungertod;
	private float buf_korn;
	private float buf_eisen;
	private float buf_gold;
	private float buf_steuern;
	private float buf_wachstum;
	private float buf_korn_verbraucht;
	private float buf_sold_soldaten;
	private float buf_sold_kanonen;
	private float buf_gold_vorher;
	private int buf_zufall;
	/// <summary>
	/// Fixed at 50 entries; ResetTutorial zeroes exactly this range, so growing the array also
	/// means changing that loop.
	/// </summary>
	private int[] tutorial=new int[50];
	private int tutorial_show;
	/// <summary>
	/// Starts at 1 and is changed only through SetTutorial.
	/// </summary>
	private int tutorial_aktiv=1;
	/// <summary>
	/// Per-frame tooltip buffer: empty means nothing to draw, and RenderHint empties it again after
	/// drawing.
	/// </summary>
	private string hint_text="";
	public string player_name1="";
	public string player_name2="";
	public string player_name3="";
	public string player_name4="";
	public void SetTutorial(int i){ tutorial_aktiv=i; }
	public void ResetTutorial(){
		for(int i=0;i<50;i++)tutorial[i]=0;
	}
	public void RenderHint(){
		// A Hint call in the current frame is the only way to get a tooltip, because the text is
		// cleared at the end of this block.
		if(hint_text.Length>0){
			GUI.contentColor=Color.white;GUI.color=Color.white;GUI.skin=GUISkin001;
			// The box is sized from myStyle but drawn with the GUISkin001 box style, plus 10
			// pixels of width.
			Vector2 size = myStyle.CalcSize(new GUIContent(hint_text));
			int mod=0;
			// Example: mouse at y=20 gives a GUI y of 748, which is over 730, so the box moves up
			// 20 pixels to 728.
			if(768-Input.mousePosition.y>730)mod=20;//wenn tooltip im unteren bereich angezeigt wird dann muss der cursor berücksichtigt werden
			// On the left half (x<512) the box sits 20 pixels right of the cursor; otherwise its
			// right edge ends 20 pixels left of it, keeping it on screen.
			if(Input.mousePosition.x<512)GUI.Label(new Rect(Input.mousePosition.x+20,768-Input.mousePosition.y-mod, size.x+10,23), hint_text,"box");
			else GUI.Label(new Rect(Input.mousePosition.x-size.x-20,768-Input.mousePosition.y-mod, size.x+10,23), hint_text,"box");
			hint_text="";
		}
	}
	/// <summary>
	/// The box is x1..x1+wi by y1..y1+he in top-left coordinates, and both edges count. When
	/// several calls match, the last one wins.
	/// </summary>
	public void Hint(string c,int x1,int y1,int wi,int he){
		if(Input.mousePosition.x>=x1 && Input.mousePosition.x<=x1+wi)
		if(768-Input.mousePosition.y>=y1 && 768-Input.mousePosition.y<=y1+he)
		hint_text=c;
	}
	// Use this for initialization
	public void Start () {
		_mainscript=GetComponent<mainscript>();
		_renderRegion=GetComponent<renderRegion>();
		_sound=GetComponent<sound>();
		guiTopBar=new Texture2D[8];
		// The index is built as "0"+(i+1), giving names ending 01 to 08; this replaces any
		// textures assigned in the inspector.
		for(int i=0;i<=7;i++)guiTopBar[i] = Resources.Load("GUI/rohstoff0"+(i+1)) as Texture2D;
		guiDownBar=new Texture2D[8];
		for(int i=0;i<=7;i++)guiDownBar[i] = Resources.Load("GUI/gui0"+(i+1)) as Texture2D;
		guiPergament=new Texture2D[5];
		for(int i=0;i<=4;i++)guiPergament[i] = Resources.Load("GUI/pergament"+(i+1)) as Texture2D;
	}
	/// <summary>
	/// Same hit test as the other buttons, but drawn directly with GUI.DrawTexture instead of
	/// through renderRegion.
	/// </summary>
	public int f_ButtonLabel(int x,int y,int sx,int sy,Texture2D tex,Texture2D texdown,int l){
		float xx = _mainscript.GetFingerX();
		float yy = _mainscript.GetFingerY();
		float xxx = _mainscript.GetFingerXUp();
		float yyy = _mainscript.GetFingerYUp();
		// Mathf.Abs(yy-768) is 768-yy for points on screen. The box is x..x+sx and y..y+sy, edges
		// included.
		if(!(xx<x || xx>x+sx || Mathf.Abs(yy-768)<y || Mathf.Abs(yy-768)>y+sy)){
			if(texdown)GUI.DrawTexture(new Rect(x, y, texdown.width, texdown.height), texdown, ScaleMode.ScaleToFit, true, 0f);
		}else if(tex)GUI.DrawTexture(new Rect(x, y, tex.width, tex.height), tex, ScaleMode.ScaleToFit, true, 0f);
		// The click uses the release position, not the current one, so a press dragged off the
		// button still fires if it is let go inside.
		if(_mainscript.GetFingerUp()>0 && !(xxx<x || xxx>x+sx || Mathf.Abs(yyy-768)<y || Mathf.Abs(yyy-768)>y+sy)){
			// Clears the release flag in mainscript so the same release does not also trigger
			// buttons checked later.
			_mainscript.SetFingerUp(0);
			return 1;
		}else return 0;
	}
	/// <summary>
	/// Hit box comes from sx and sy, while the sprite keeps its texture size and is sent to
	/// renderRegion with layer l.
	/// </summary>
	public int f_ButtonSize(int x,int y,int sx,int sy,Texture2D tex,Texture2D texdown,int l){
		float xx = _mainscript.GetFingerX();
		float yy = _mainscript.GetFingerY();
		float xxx = _mainscript.GetFingerXUp();
		float yyy = _mainscript.GetFingerYUp();
		if(!(xx<x || xx>x+sx || Mathf.Abs(yy-768)<y || Mathf.Abs(yy-768)>y+sy)){
			if(texdown)_renderRegion.RenderSprite(x, y, texdown.width, texdown.height, texdown, l, col_standard);
		}else if(tex)_renderRegion.RenderSprite(x, y, tex.width, tex.height, tex, l, col_standard);
		if(_mainscript.GetFingerUp()>0 && !(xxx<x || xxx>x+sx || Mathf.Abs(yyy-768)<y || Mathf.Abs(yyy-768)>y+sy)){
			_mainscript.SetFingerUp(0);
			return 1;
		}else return 0;
	}
	/// <summary>
	/// Hit box is the size of the normal texture, so the pressed texture should match it in size.
	/// </summary>
	public int f_Button(int x,int y,Texture2D tex,Texture2D texdown,int l){
		float xx = _mainscript.GetFingerX();
		float yy = _mainscript.GetFingerY();
		float xxx = _mainscript.GetFingerXUp();
		float yyy = _mainscript.GetFingerYUp();
		if(!(xx<x || xx>x+tex.width || Mathf.Abs(yy-768)<y || Mathf.Abs(yy-768)>y+tex.height)){
			if(texdown)_renderRegion.RenderSprite(x, y, texdown.width, texdown.height, texdown, l, col_standard);
		}else if(tex)_renderRegion.RenderSprite(x, y, tex.width, tex.height, tex, l, col_standard);
		if(_mainscript.GetFingerUp()>0 && !(xxx<x || xxx>x+tex.width || Mathf.Abs(yyy-768)<y || Mathf.Abs(yyy-768)>y+tex.height)){
			_mainscript.SetFingerUp(0);
			return 1;
		}else return 0;
	}
}
