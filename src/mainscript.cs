using System;
using System.Globalization;
using System.IO;
using UnityEngine;

//Hauptkomponente: Zustand des Spiels, der vier Spieler und der 80 Regionen, Texte, Preise und Eingabe.
[System.Serializable]
public class mainscript : MonoBehaviour {
	private updateGUI _updateGUI;
	private renderMap _renderMap;
	private renderRegion _renderRegion;
	private sound _sound;
	private string[] texte=new string[0];
	private int gameState=4;
	private int saveSlot=1;
	private int runde;
	private int ownerID;
	private int schwierigkeit;
	private int activeRegion;
	private int activeAttackRegion;
	private int mapScrollX;
	private int mapScrollY;
	//Finger: die Maus, wie updateGUI.f_Button sie liest
	private float fingerX=-1000;
	private float fingerY=-1000;
	private float fingerXUp;
	private float fingerYUp;
	private int fingerUp;
	private float druckX;
	private float druckY;
	private float letztX;
	private float letztY;
	private int ziehen;
	//Regionen 1..80, Index 0 ist keine Region
	private int[] regionOwner=new int[81];
	private int[] regionBevoelkerung=new int[81];
	private int[] regionBevoelkerungMax=new int[81];
	private int[] regionSlotsMax=new int[81];
	private int[,] regionSlot=new int[81,7];
	private int[] regionSoldaten=new int[81];
	private int[] regionKanonen=new int[81];
	private int[,] regionSoldatenPlayer=new int[81,5];
	private int[,] regionKanonenPlayer=new int[81,5];
	private int[] regionWetter=new int[81];
	//Spieler 1..4, Index 0 ist niemand
	private string[] playerName={"","","","",""};
	private int[] playerMensch={0,1,0,0,0};
	private int[] playerGold=new int[5];
	private int[] playerEisen=new int[5];
	private float[] playerKornkammer=new float[5];
	private int[] playerZufriedenheit=new int[5];
	private int[] playerSteuern=new int[5];
	private int[] playerKornZugewiesen=new int[5];
	private int[] playerVerheiratet=new int[5];
	private int[] playerKinder=new int[5];
	private int[] playerRang=new int[5];
	private int[] playerKathedrale=new int[5];
	//Ränge 0..6: so viele Regionen und Stufen der Kathedrale braucht jeder
	private int[] rangRegionen={0,3,6,10,15,20,25};
	private int[] rangKathedrale={0,0,0,1,2,3,5};
	private int[] startRegion={0,1,7,12,25};

	public void Start(){
		_updateGUI=GetComponent<updateGUI>();
		_renderMap=GetComponent<renderMap>();
		_renderRegion=GetComponent<renderRegion>();
		_sound=GetComponent<sound>();
		TextAsset t=Resources.Load("texte") as TextAsset;
		texte=f_Zeilen(t.text);
	}

	public void Update(){
		Vector3 m=Input.mousePosition;
		fingerUp=0;
		if(Input.GetMouseButtonDown(0)){
			druckX=m.x; druckY=m.y; letztX=m.x; letztY=m.y;
			ziehen=0;
		}
		if(Input.GetMouseButton(0)){
			//wer die Maus mehr als ein paar Punkte bewegt, schiebt die Karte und klickt nicht
			if(Mathf.Abs(m.x-druckX)>5 || Mathf.Abs(m.y-druckY)>5)ziehen=1;
			if(ziehen==1){
				SetMapScrollX(mapScrollX+(int)(m.x-letztX));
				SetMapScrollY(mapScrollY-(int)(m.y-letztY));
			}
			letztX=m.x; letztY=m.y;
			fingerX=m.x; fingerY=m.y;
		}else{
			fingerX=-1000; fingerY=-1000;
		}
		if(Input.GetMouseButtonUp(0) && ziehen==0){
			fingerUp=1; fingerXUp=m.x; fingerYUp=m.y;
		}
		if(gameState==1000)_sound.PlayMusic(_sound.music_akt%5+1,1f);
	}

	public void OnGUI(){
		switch(gameState){
			case 3: _updateGUI.f_RenderSelectSaveslotScreen(); break;
			case 4: _updateGUI.f_RenderMainScreen(); break;
			case 5: SaveGame(); SetGameState(4); _updateGUI.f_RenderMainScreen(); break;
			case 6: _updateGUI.f_RenderSetupScreen(); break;
			case 7: _updateGUI.f_RenderLoadSaveslotScreen(); break;
			case 8: _updateGUI.f_RenderVerlorenScreen(); break;
			case 9: _updateGUI.f_RenderWinScreen(); break;
			case 1000:
				_renderMap.f_RenderMap();
				_renderRegion.f_RenderRegionen();
				_updateGUI.f_UpdateGUI();
				_renderRegion.f_KlickRegion();
				_updateGUI.RenderHint();
			break;
		}
	}

	public void SetGameState(int i){
		if(i==4 && gameState!=4 && gameState!=6 && gameState!=7)_sound.StopMusic();
		gameState=i;
	}

	public void InitGame(){
		for(int i=1;i<=80;i++){
			regionOwner[i]=0;
			regionBevoelkerung[i]=UnityEngine.Random.Range(10,40);
			regionBevoelkerungMax[i]=regionBevoelkerung[i]*3;
			regionSlotsMax[i]=UnityEngine.Random.Range(1,6);
			for(int n=1;n<=6;n++)regionSlot[i,n]=0;
			regionSoldaten[i]=UnityEngine.Random.Range(1,6);
			regionKanonen[i]=UnityEngine.Random.Range(0,2);
			for(int p=1;p<=4;p++){ regionSoldatenPlayer[i,p]=0; regionKanonenPlayer[i,p]=0; }
			regionWetter[i]=0;
		}
		for(int p=1;p<=4;p++){
			int r=startRegion[p];
			regionOwner[r]=p;
			regionBevoelkerung[r]=50;
			regionBevoelkerungMax[r]=200;
			regionSlotsMax[r]=5;
			regionSoldaten[r]=10;
			regionKanonen[r]=2;
			playerGold[p]=3000;
			playerEisen[p]=100;
			playerKornkammer[p]=1000;
			playerZufriedenheit[p]=50;
			playerSteuern[p]=2;
			playerKornZugewiesen[p]=4;
			playerVerheiratet[p]=0;
			playerKinder[p]=0;
			playerRang[p]=0;
			playerKathedrale[p]=0;
		}
		runde=1;
		activeRegion=0;
		activeAttackRegion=0;
		mapScrollX=0;
		mapScrollY=0;
		_updateGUI.SetTutorial(1);
		_updateGUI.ResetTutorial();
		_updateGUI.SetBufZufall(0);
	}

	//Rang: steigt, sobald Regionen und Kathedrale reichen, und fällt nie
	public void CheckLevelUp(){
		int p=ownerID;
		int vorher=playerRang[p];
		int regionen=GetPlayerRegionen(p);
		for(int r=vorher+1;r<=6;r++){
			if(regionen>=rangRegionen[r] && playerKathedrale[p]>=rangKathedrale[r])playerRang[p]=r;
		}
		if(vorher<6 && playerRang[p]==6 && playerMensch[p]==1)SetGameState(9);
	}

	//Spielstände: drei Dateien in Application.persistentDataPath
	private string f_SaveDatei(int slot){ return Path.Combine(Application.persistentDataPath,"spielstand"+slot+".txt"); }
	private string[] f_Zeilen(string text){ return text.Replace("\r","").Split('\n'); }
	//die Zeilen eines Spielstands, null für einen leeren Platz
	private string[] f_SaveZeilen(int slot){
		if(!File.Exists(f_SaveDatei(slot)))return null;
		return f_Zeilen(File.ReadAllText(f_SaveDatei(slot)));
	}
	private Array[] f_Werte(){
		return new Array[]{playerMensch,playerGold,playerEisen,playerZufriedenheit,playerSteuern,playerKornZugewiesen,playerVerheiratet,playerKinder,playerRang,playerKathedrale,
			regionOwner,regionBevoelkerung,regionBevoelkerungMax,regionSlotsMax,regionSlot,regionSoldaten,regionKanonen,regionSoldatenPlayer,regionKanonenPlayer,regionWetter};
	}
	public void SaveGame(){
		Directory.CreateDirectory(Application.persistentDataPath);
		StringWriter w=new StringWriter(CultureInfo.InvariantCulture);
		w.WriteLine(runde+" "+ownerID+" "+schwierigkeit);
		for(int p=1;p<=4;p++)w.WriteLine(playerName[p]);
		w.WriteLine(string.Join(" ",Array.ConvertAll(playerKornkammer,k=>k.ToString(CultureInfo.InvariantCulture))));
		foreach(Array a in f_Werte()){
			int[] flach=new int[a.Length];
			Buffer.BlockCopy(a,0,flach,0,a.Length*4);
			w.WriteLine(string.Join(" ",flach));
		}
		File.WriteAllText(f_SaveDatei(saveSlot),w.ToString());
	}
	public void LoadGame(){
		string[] z=f_SaveZeilen(saveSlot);
		if(z==null)return;
		int[] kopf=Array.ConvertAll(z[0].Split(' '),int.Parse);
		runde=kopf[0]; ownerID=kopf[1]; schwierigkeit=kopf[2];
		for(int p=1;p<=4;p++)playerName[p]=z[p];
		playerKornkammer=Array.ConvertAll(z[5].Split(' '),k=>float.Parse(k,CultureInfo.InvariantCulture));
		Array[] werte=f_Werte();
		for(int n=0;n<werte.Length;n++){
			int[] flach=Array.ConvertAll(z[6+n].Split(' '),int.Parse);
			Buffer.BlockCopy(flach,0,werte[n],0,flach.Length*4);
		}
		activeRegion=0;
		activeAttackRegion=0;
		_updateGUI.SetTutorial(0);
		_updateGUI.SetBufZufall(0);
	}
	private string f_SaveSlotText(int slot){
		string[] z=f_SaveZeilen(slot);
		if(z==null)return GetText(220);
		string[] mensch=z[6].Split(' ');
		string namen="";
		for(int p=1;p<=4;p++)if(mensch[p]=="1")namen+=(namen.Length>0?", ":"")+z[p];
		return GetText(280)+" "+z[0].Split(' ')[0]+": "+namen;
	}
	public string ReturnSaveSlot1(){ return f_SaveSlotText(1); }
	public string ReturnSaveSlot2(){ return f_SaveSlotText(2); }
	public string ReturnSaveSlot3(){ return f_SaveSlotText(3); }
	public void SetSaveSlot(int i){ saveSlot=i; }

	public string GetText(int i){ return i<texte.Length?texte[i]:""; }

	//Finger
	public float GetFingerX(){ return fingerX; }
	public float GetFingerY(){ return fingerY; }
	public float GetFingerXUp(){ return fingerXUp; }
	public float GetFingerYUp(){ return fingerYUp; }
	public int GetFingerUp(){ return fingerUp; }
	public void SetFingerUp(int i){ fingerUp=i; }

	//Karte: 11x18 Kacheln zu 256, die den Bildschirm immer decken
	public int GetMapScrollX(){ return mapScrollX; }
	public int GetMapScrollY(){ return mapScrollY; }
	public void SetMapScrollX(int i){ mapScrollX=Math.Max(1024-11*256,Math.Min(0,i)); }
	public void SetMapScrollY(int i){ mapScrollY=Math.Max(768-18*256,Math.Min(0,i)); }

	//Spiel
	public int GetRunde(){ return runde; }
	public void SetRunde(int i){ runde=i; }
	public int GetOwnerID(){ return ownerID; }
	public void SetOwnerID(int i){ ownerID=i; }
	public int GetSchwierigkeit(){ return schwierigkeit; }
	public void SetSchwierigkeit(int i){ schwierigkeit=i; }
	public int GetActiveRegion(){ return activeRegion; }
	public void SetActiveRegionSimple(int i){ activeRegion=i; }
	public int GetActiveAttackRegion(){ return activeAttackRegion; }
	public void SetActiveAttackRegion(int i){ activeAttackRegion=i; }

	//Preise und Erträge
	public int GetKostenKornfeld(){ return 500; }
	public int GetKostenMarktplatz(){ return 700; }
	public int GetKostenEisenmine(){ return 1000; }
	public int GetKostenKaserne(){ return 1500; }
	public int GetKostenGiesserei(){ return 2000; }
	public int GetKostenStadtmauer(){ return 2500; }
	public int GetKostenKathedrale(){ return 2000; }
	public int GetKorn(){ return 300; }
	public int GetKornSchlecht(){ return 100; }
	public int GetGold(){ return 250; }
	public int GetEisen(){ return 50; }
	public float GetSteuern(){ return 0.5f; }
	public int GetSoldSoldat(){ return 5; }
	public int GetSoldKanone(){ return 15; }
	public int GetPreisSoldat(){ return 100; }
	public int GetPreisKanone(){ return 300; }
	public int GetEisenKanone(){ return 20; }
	public int GetEinkaufKorn(){ return 2; }
	public int GetEinkaufEisen(){ return 5; }
	public int GetVerkaufKorn(){ return 1; }
	public int GetVerkaufEisen(){ return 3; }

	//Regionen
	public int GetRegionOwner(int i){ return regionOwner[i]; }
	public void SetRegionOwner(int i,int p){ regionOwner[i]=p; }
	public int GetRegionBevoelkerung(int i){ return regionBevoelkerung[i]; }
	public void SetRegionBevoelkerung(int i,int b){ regionBevoelkerung[i]=b; }
	public int GetRegionBevoelkerungMax(int i){ return regionBevoelkerungMax[i]; }
	public int GetRegionSlotsMax(int i){ return regionSlotsMax[i]; }
	public int GetRegionSlot(int i,int n){ return regionSlot[i,n]; }
	public void SetRegionSlot(int i,int n,int b){ regionSlot[i,n]=b; }
	public int GetRegionSoldaten(int i){ return regionSoldaten[i]; }
	public void SetRegionSoldaten(int i,int s){ regionSoldaten[i]=s; }
	public int GetRegionKanonen(int i){ return regionKanonen[i]; }
	public void SetRegionKanonen(int i,int k){ regionKanonen[i]=k; }
	public int GetRegionWetter(int i){ return regionWetter[i]; }
	public void SetRegionWetter(int i,int w){ regionWetter[i]=w; }
	public int GetRegionSoldatenPlayer1(int i){ return regionSoldatenPlayer[i,1]; }
	public int GetRegionSoldatenPlayer2(int i){ return regionSoldatenPlayer[i,2]; }
	public int GetRegionSoldatenPlayer3(int i){ return regionSoldatenPlayer[i,3]; }
	public int GetRegionSoldatenPlayer4(int i){ return regionSoldatenPlayer[i,4]; }
	public void SetRegionSoldatenPlayer1(int i,int s){ regionSoldatenPlayer[i,1]=s; }
	public void SetRegionSoldatenPlayer2(int i,int s){ regionSoldatenPlayer[i,2]=s; }
	public void SetRegionSoldatenPlayer3(int i,int s){ regionSoldatenPlayer[i,3]=s; }
	public void SetRegionSoldatenPlayer4(int i,int s){ regionSoldatenPlayer[i,4]=s; }
	public int GetRegionKanonenPlayer1(int i){ return regionKanonenPlayer[i,1]; }
	public int GetRegionKanonenPlayer2(int i){ return regionKanonenPlayer[i,2]; }
	public int GetRegionKanonenPlayer3(int i){ return regionKanonenPlayer[i,3]; }
	public int GetRegionKanonenPlayer4(int i){ return regionKanonenPlayer[i,4]; }
	public void SetRegionKanonenPlayer1(int i,int k){ regionKanonenPlayer[i,1]=k; }
	public void SetRegionKanonenPlayer2(int i,int k){ regionKanonenPlayer[i,2]=k; }
	public void SetRegionKanonenPlayer3(int i,int k){ regionKanonenPlayer[i,3]=k; }
	public void SetRegionKanonenPlayer4(int i,int k){ regionKanonenPlayer[i,4]=k; }

	//Spieler
	public string GetPlayerName(int p){ return playerName[p]; }
	public void SetPlayerName(int p,string s){ playerName[p]=s; }
	public int GetPlayerMensch(int p){ return playerMensch[p]; }
	public void SetPlayerMensch(int p,int m){ playerMensch[p]=m; }
	public int GetPlayerGold(int p){ return playerGold[p]; }
	public void SetPlayerGold(int p,int g){ playerGold[p]=g; }
	public int GetPlayerEisen(int p){ return playerEisen[p]; }
	public void SetPlayerEisen(int p,int e){ playerEisen[p]=e; }
	public float GetPlayerKornkammer(int p){ return playerKornkammer[p]; }
	public void SetPlayerKornkammer(int p,float k){ playerKornkammer[p]=k; }
	public int GetPlayerZufriedenheit(int p){ return playerZufriedenheit[p]; }
	public void SetPlayerZufriedenheit(int p,int z){ playerZufriedenheit[p]=z; }
	public int GetPlayerSteuern(int p){ return playerSteuern[p]; }
	public void SetPlayerSteuern(int p,int s){ playerSteuern[p]=s; }
	public int GetPlayerKornZugewiesen(int p){ return playerKornZugewiesen[p]; }
	public void SetPlayerKornZugewiesen(int p,int k){ playerKornZugewiesen[p]=k; }
	public int GetPlayerVerheiratet(int p){ return playerVerheiratet[p]; }
	public void SetPlayerVerheiratet(int p){ playerVerheiratet[p]=1; }
	public int GetPlayerKinder(int p){ return playerKinder[p]; }
	public void SetPlayerKinder(int p,int k){ playerKinder[p]=k; }
	public int GetPlayerKathedrale(int p){ return playerKathedrale[p]; }
	public void SetPlayerKathedrale(int p,int k){ playerKathedrale[p]=k; }
	public int GetPlayerRangID(int p){ return playerRang[p]; }
	public string GetPlayerRang(int p){ return GetText(131+playerRang[p]); }
	public int GetRangRegionen(int r){ return rangRegionen[r]; }
	public int GetRangKathedrale(int r){ return rangKathedrale[r]; }
	public int GetPlayerBevoelkerung(int p){
		int n=0;
		for(int i=1;i<=80;i++)if(regionOwner[i]==p)n+=regionBevoelkerung[i];
		return n;
	}
	public int GetPlayerRegionen(int p){
		int n=0;
		for(int i=1;i<=80;i++)if(regionOwner[i]==p)n++;
		return n;
	}
}
