using UnityEngine;

public partial class updateGUI : MonoBehaviour
{
	
	public virtual void f_NextPlayer ()
	{
		int temp=0;
		int temp2=0;
		temp=1;
		while (temp <= 80) {
			if (_mainscript.GetPlayerMensch ((_mainscript.GetRegionOwner (temp))) > 0) {
				temp2 = 1;
			}
			temp = checked(temp + 1);
		}
		if (temp2 == 0) {
			_mainscript.SetGameState (8);
		} else {
			_mainscript.SetOwnerID (checked(_mainscript.GetOwnerID () + 1));
			if (_mainscript.GetOwnerID () == 5) {
				_mainscript.SetOwnerID (1);
				f_BerechneRunde ();
			}
			
			if (_mainscript.GetPlayerMensch ((_mainscript.GetOwnerID ())) > 0) {
				if (f_CheckAlive () == 1) {
					_mainscript.CheckLevelUp ();
					if (_mainscript.GetRunde () != 1) {
						f_Calc_Ressources ();
					}
					aktivScreen = 15;
				} else {
					f_NextPlayer ();
				}
			} else {
				if (f_CheckAlive () == 1) {
					_mainscript.CheckLevelUp ();
					f_BerechneKI ();
					f_Calc_Ressources ();
				}
				f_NextPlayer ();
			}
		}
	}
	
	
	public virtual void f_BerechneKI ()
	{
		int temp1=0;
		int temp2=0;
		int temp3=0;
		temp3 = _mainscript.GetOwnerID ();
		temp1 = 1;
		while (temp1 <= 80) {
			if (_mainscript.GetRegionOwner (temp1) == temp3) {
				if (_mainscript.GetRegionSlotsMax (temp1) >= 1) {
					if (_mainscript.GetRegionSlot (temp1, 1) == 0) {
						if (_mainscript.GetPlayerGold (temp3) >= _mainscript.GetKostenKornfeld ()) {
							_mainscript.SetPlayerGold (temp3, checked((_mainscript.GetPlayerGold (temp3) - _mainscript.GetKostenKornfeld ())));
							_mainscript.SetRegionSlot (temp1, 1, 1);
						}
					}
				}
				if (_mainscript.GetRegionSlotsMax (temp1) >= 2) {
					if (_mainscript.GetRegionSlot (temp1, 2) == 0) {
						if (_mainscript.GetPlayerGold (temp3) >= _mainscript.GetKostenKornfeld ()) {
							_mainscript.SetPlayerGold (temp3, checked((_mainscript.GetPlayerGold (temp3) - _mainscript.GetKostenKornfeld ())));
							_mainscript.SetRegionSlot (temp1, 2, 1);
						}
					}
				}
				if (_mainscript.GetRegionSlotsMax (temp1) >= 3) {
					if (_mainscript.GetRegionSlot (temp1, 3) == 0) {
						if (_mainscript.GetPlayerGold (temp3) >= 700) {
							_mainscript.SetPlayerGold (temp3, checked((_mainscript.GetPlayerGold (temp3) - 700)));
							_mainscript.SetRegionSlot (temp1, 3, 2);
						}
					}
				}
				if (_mainscript.GetRegionSlotsMax (temp1) >= 4) {
					if (_mainscript.GetRegionSlot (temp1, 4) == 0) {
						if (UnityEngine.Random.value > 0.8f) {
							if (_mainscript.GetPlayerGold (temp3) >= _mainscript.GetKostenEisenmine ()) {
								_mainscript.SetPlayerGold (temp3, checked((_mainscript.GetPlayerGold (temp3) - _mainscript.GetKostenEisenmine ())));
								_mainscript.SetRegionSlot (temp1, 4, 3);
							}
						}
					}
				}
				if (_mainscript.GetRegionSlotsMax (temp1) >= 4) {
					if (_mainscript.GetRegionSlot (temp1, 4) == 0) {
						if (UnityEngine.Random.value > 0.8f) {
							if (_mainscript.GetPlayerGold (temp3) >= _mainscript.GetKostenKaserne ()) {
								_mainscript.SetPlayerGold (temp3, checked((_mainscript.GetPlayerGold (temp3) - _mainscript.GetKostenKaserne ())));
								_mainscript.SetRegionSlot (temp1, 4, 4);
							}
						}
					}
				}
				if (_mainscript.GetRegionSlotsMax (temp1) >= 4) {
					if (_mainscript.GetRegionSlot (temp1, 4) == 0) {
						if (UnityEngine.Random.value > 0.8f) {
							if (_mainscript.GetPlayerGold (temp3) >= _mainscript.GetKostenGiesserei ()) {
								_mainscript.SetPlayerGold (temp3, checked((_mainscript.GetPlayerGold (temp3) - _mainscript.GetKostenGiesserei ())));
								_mainscript.SetRegionSlot (temp1, 4, 5);
							}
						}
					}
				}
				if (_mainscript.GetRegionSlotsMax (temp1) >= 4) {
					if (_mainscript.GetRegionSlot (temp1, 4) == 0) {
						if (UnityEngine.Random.value > 0.8f) {
							if (_mainscript.GetPlayerGold (temp3) >= _mainscript.GetKostenStadtmauer ()) {
								_mainscript.SetPlayerGold (temp3, checked((_mainscript.GetPlayerGold (temp3) - _mainscript.GetKostenStadtmauer ())));
								_mainscript.SetRegionSlot (temp1, 4, 6);
							}
						}
					}
				}
				if (_mainscript.GetRegionSlotsMax (temp1) >= 5) {
					if (_mainscript.GetRegionSlot (temp1, 5) == 0) {
						if (UnityEngine.Random.value > 0.8f) {
							if (_mainscript.GetPlayerGold (temp3) >= _mainscript.GetKostenKaserne ()) {
								_mainscript.SetPlayerGold (temp3, checked((_mainscript.GetPlayerGold (temp3) - _mainscript.GetKostenKaserne ())));
								_mainscript.SetRegionSlot (temp1, 5, 4);
							}
						}
					}
				}
				if (_mainscript.GetRegionSlotsMax (temp1) >= 5) {
					if (_mainscript.GetRegionSlot (temp1, 5) == 0) {
						if (UnityEngine.Random.value > 0.8f) {
							if (_mainscript.GetPlayerGold (temp3) >= _mainscript.GetKostenGiesserei ()) {
								_mainscript.SetPlayerGold (temp3, checked((_mainscript.GetPlayerGold (temp3) - _mainscript.GetKostenGiesserei ())));
								_mainscript.SetRegionSlot (temp1, 5, 5);
							}
						}
					}
				}
				
				if (_mainscript.GetRegionSlot (temp1, 4) == 4 || _mainscript.GetRegionSlot (temp1, 5) == 4) {
					if (_mainscript.GetRegionSoldaten (temp1) < 20) {
						if (UnityEngine.Random.value > 0.7f) {
							if (_mainscript.GetPlayerGold (temp3) >= _mainscript.GetPreisSoldat ()) {
								_mainscript.SetPlayerGold (temp3, checked((_mainscript.GetPlayerGold (temp3) - _mainscript.GetPreisSoldat ())));
								_mainscript.SetRegionSoldaten (temp1, checked((_mainscript.GetRegionSoldaten (temp1) + 1)));
							}
						}
					}
				}
				if (_mainscript.GetRegionSlot (temp1, 4) == 5 || _mainscript.GetRegionSlot (temp1, 5) == 5) {
					if (_mainscript.GetRegionKanonen (temp1) < 20) {
						if (UnityEngine.Random.value > 0.7f) {
							if (_mainscript.GetPlayerGold (temp3) >= _mainscript.GetPreisKanone ()) {
								if (_mainscript.GetPlayerEisen (temp3) >= _mainscript.GetEisenKanone ()) {
									_mainscript.SetPlayerGold (temp3, checked((_mainscript.GetPlayerGold (temp3) - _mainscript.GetPreisKanone ())));
									_mainscript.SetPlayerEisen (temp3, checked((_mainscript.GetPlayerEisen (temp3) - _mainscript.GetEisenKanone ())));
									_mainscript.SetRegionKanonen (temp1, checked((_mainscript.GetRegionKanonen (temp1) + 1)));
								}
							}
						}
					}
				}
				
				if (_mainscript.GetRegionSoldaten (temp1) > 10) {
					if (UnityEngine.Random.value > 0.9f) {
						_renderRegion.f_NachbarRegion (temp1);
						temp2 = 0;
						while (temp2 <= 9) {
							if (_renderRegion.GetNachbarRegion (temp2) > 0) {
								if (UnityEngine.Random.value > 0.5f) {
									if (_mainscript.GetRegionSoldaten (temp1) > 10) {
										int tempx = temp3;
										if (tempx == 1) {
											_mainscript.SetRegionSoldatenPlayer1 (_renderRegion.GetNachbarRegion (temp2), checked(_mainscript.GetRegionSoldaten (temp1) + _mainscript.GetRegionSoldatenPlayer1 (_renderRegion.GetNachbarRegion (temp2))));
											_mainscript.SetRegionSoldaten (temp1, UnityEngine.Random.Range (2, 5));
											_mainscript.SetRegionKanonenPlayer1 (_renderRegion.GetNachbarRegion (temp2), checked(_mainscript.GetRegionKanonen (temp1) + _mainscript.GetRegionKanonenPlayer1 (_renderRegion.GetNachbarRegion (temp2))));
											_mainscript.SetRegionKanonen (temp1, UnityEngine.Random.Range (0, 2));
										} else if (tempx == 2) {
											_mainscript.SetRegionSoldatenPlayer2 (_renderRegion.GetNachbarRegion (temp2), checked(_mainscript.GetRegionSoldaten (temp1) + _mainscript.GetRegionSoldatenPlayer2 (_renderRegion.GetNachbarRegion (temp2))));
											_mainscript.SetRegionSoldaten (temp1, UnityEngine.Random.Range (2, 5));
											_mainscript.SetRegionKanonenPlayer2 (_renderRegion.GetNachbarRegion (temp2), checked(_mainscript.GetRegionKanonen (temp1) + _mainscript.GetRegionKanonenPlayer2 (_renderRegion.GetNachbarRegion (temp2))));
											_mainscript.SetRegionKanonen (temp1, UnityEngine.Random.Range (0, 2));
										} else if (tempx == 3) {
											_mainscript.SetRegionSoldatenPlayer3 (_renderRegion.GetNachbarRegion (temp2), checked(_mainscript.GetRegionSoldaten (temp1) + _mainscript.GetRegionSoldatenPlayer3 (_renderRegion.GetNachbarRegion (temp2))));
											_mainscript.SetRegionSoldaten (temp1, UnityEngine.Random.Range (2, 5));
											_mainscript.SetRegionKanonenPlayer3 (_renderRegion.GetNachbarRegion (temp2), checked(_mainscript.GetRegionKanonen (temp1) + _mainscript.GetRegionKanonenPlayer3 (_renderRegion.GetNachbarRegion (temp2))));
											_mainscript.SetRegionKanonen (temp1, UnityEngine.Random.Range (0, 2));
										} else if (tempx == 4) {
											_mainscript.SetRegionSoldatenPlayer4 (_renderRegion.GetNachbarRegion (temp2), checked(_mainscript.GetRegionSoldaten (temp1) + _mainscript.GetRegionSoldatenPlayer4 (_renderRegion.GetNachbarRegion (temp2))));
											_mainscript.SetRegionSoldaten (temp1, UnityEngine.Random.Range (2, 5));
											_mainscript.SetRegionKanonenPlayer4 (_renderRegion.GetNachbarRegion (temp2), checked(_mainscript.GetRegionKanonen (temp1) + _mainscript.GetRegionKanonenPlayer4 (_renderRegion.GetNachbarRegion (temp2))));
											_mainscript.SetRegionKanonen (temp1, UnityEngine.Random.Range (0, 2));
										}
									}
								}
							}
							temp2 = checked(temp2 + 1);
						}
					}
				}
			}
			temp1 = checked(temp1 + 1);
		}
	}

	public virtual void f_RenderNichtRessScreen ()
	{
		_renderRegion.RenderSprite (256, 60, gfxMenue512.width, gfxMenue512.height, gfxMenue512, 102, col_standard);
		GUI.Label (new Rect (300, 150, 420, 25), _mainscript.GetText (23), "Box");
		GUI.contentColor = Color.white;
		
		if (f_Button (680, 420, b_abbrechen, b_abbrechen_down, 151) > 0) {
			aktivScreen = 0;
			_sound.PlaySound (1, 1.0f);
		}
		
	}
	
	public virtual void f_RenderRekrutierenScreen ()
	{
		_renderRegion.RenderSprite (256, 60, gfxMenue512.width, gfxMenue512.height, gfxMenue512, 102, col_standard);
		
		GUI.Label (new Rect (300, 150, 420, 25), _mainscript.GetText (20), "Box");
		GUI.contentColor = Color.white;
		GUI.Label (new Rect (290, 420, 240, 65), _mainscript.GetText (22), "box");
		GUI.contentColor = Color.black;
		GUI.Label (new Rect (375, 275, 200, 30), _mainscript.GetText (17));
		GUI.Label (new Rect (375, 335, 200, 30), _mainscript.GetText (18));
		Vector2 temp = myStyle.CalcSize (new GUIContent (_mainscript.GetText (21)));
		GUI.Label (new Rect (512 - (temp.x / 2), 220, 400, 70), _mainscript.GetText (21));
		GUI.contentColor = Color.white;
		
		_renderRegion.RenderSprite (340, 270, _renderRegion.GetIconSoldat ().width, _renderRegion.GetIconSoldat ().height, _renderRegion.GetIconSoldat (), 103, col_standard);
		_renderRegion.RenderSprite (340, 330, _renderRegion.GetIconKanone ().width, _renderRegion.GetIconKanone ().height, _renderRegion.GetIconKanone (), 103, col_standard);
		
		int temp1 = 0;
		int temp2 = 0;
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 1) == 4) {
			temp1 = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 2) == 4) {
			temp1 = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 3) == 4) {
			temp1 = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 4) == 4) {
			temp1 = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 5) == 4) {
			temp1 = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 6) == 4) {
			temp1 = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 1) == 5) {
			temp2 = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 2) == 5) {
			temp2 = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 3) == 5) {
			temp2 = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 4) == 5) {
			temp2 = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 5) == 5) {
			temp2 = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 6) == 5) {
			temp2 = 1;
		}
		if (temp1 == 1) {
			GUI.Label (new Rect (650, 295, 50, 25), rekrut_soldaten.ToString (), "Box");
		}
		if (temp2 == 1) {
			GUI.Label (new Rect (650, 355, 50, 25), rekrut_kanonen.ToString (), "Box");
		}
		if (temp1 == 1) {
			rekrut_soldaten = (int)GUI.HorizontalScrollbar (new Rect (340, 300, 300, 40), rekrut_soldaten, 6, 0, 26);
		} else {
			GUI.Label (new Rect (340, 300, 300, 25), _mainscript.GetText (24), "Box");
		}
		
		if (temp2 == 1) {
			rekrut_kanonen = (int)GUI.HorizontalScrollbar (new Rect (340, 360, 300, 40), rekrut_kanonen, 6, 0, 26);
		} else {
			GUI.Label (new Rect (340, 360, 300, 25), _mainscript.GetText (25), "Box");
		}
		GUI.contentColor = Color.black;
		_renderRegion.RenderSprite (500, 270, icon_gold.width, icon_gold.height, icon_gold, 103, col_standard);
		_renderRegion.RenderSprite (500, 330, icon_gold.width, icon_gold.height, icon_gold, 103, col_standard);
		_renderRegion.RenderSprite (580, 330, icon_eisen.width, icon_eisen.height, icon_eisen, 103, col_standard);
		GUI.Label (new Rect (530, 275, 200, 30), _mainscript.GetPreisSoldat ().ToString ());
		GUI.Label (new Rect (530, 335, 200, 30), _mainscript.GetPreisKanone ().ToString ());
		GUI.Label (new Rect (613, 335, 200, 30), _mainscript.GetEisenKanone ().ToString ());
		
		GUI.contentColor = Color.white;
		GUI.Label (new Rect (300, 440, icon_gold.width, icon_gold.height), icon_gold, "none");
		GUI.Label (new Rect (430, 440, icon_eisen.width, icon_eisen.height), icon_eisen, "none");
		
		
		int temp3 = 0;
		temp3 = checked(_mainscript.GetPreisSoldat () * rekrut_soldaten + _mainscript.GetPreisKanone () * rekrut_kanonen);
		while (temp3 > _mainscript.GetPlayerGold (_mainscript.GetOwnerID ())) {
			if (rekrut_kanonen == 0) {
				rekrut_soldaten = checked(rekrut_soldaten - 1);
			} else {
				rekrut_kanonen = checked(rekrut_kanonen - 1);
			}
			temp3 = checked(_mainscript.GetPreisSoldat () * rekrut_soldaten + _mainscript.GetPreisKanone () * rekrut_kanonen);
		}
		temp3 = checked(_mainscript.GetEisenKanone () * rekrut_kanonen);
		
		while (temp3 > _mainscript.GetPlayerEisen (_mainscript.GetOwnerID ())) {
			rekrut_kanonen = checked(rekrut_kanonen - 1);
			temp3 = checked(_mainscript.GetEisenKanone () * rekrut_kanonen);
		}

		int temp4 = checked(_mainscript.GetPreisSoldat () * rekrut_soldaten + _mainscript.GetPreisKanone () * rekrut_kanonen);
		if (temp4 <= _mainscript.GetPlayerGold (_mainscript.GetOwnerID ())) {
			GUI.contentColor = Color.white;
		} else {
			GUI.contentColor = Color.red;
		}
		GUI.Label (new Rect (330, 445, 200, 30), temp4.ToString ());
		temp4 = checked(_mainscript.GetEisenKanone () * rekrut_kanonen);
		if (temp4 <= _mainscript.GetPlayerEisen (_mainscript.GetOwnerID ())) {
			GUI.contentColor = Color.white;
		} else {
			GUI.contentColor = Color.red;
		}
		GUI.Label (new Rect (463, 445, 200, 30), temp4.ToString ());
		
		if (f_Button (600, 420, b_ok, b_ok_down, 151) > 0) {
			_sound.PlaySound (1, 1.0f);
			temp4 = checked(_mainscript.GetPreisSoldat () * rekrut_soldaten + _mainscript.GetPreisKanone () * rekrut_kanonen);
			int temp5 = checked(_mainscript.GetEisenKanone () * rekrut_kanonen);
			if (temp4 <= _mainscript.GetPlayerGold (_mainscript.GetOwnerID ()) && temp5 <= _mainscript.GetPlayerEisen (_mainscript.GetOwnerID ())) {
				aktivScreen = 0;
				_mainscript.SetPlayerGold (_mainscript.GetOwnerID (), checked(_mainscript.GetPlayerGold (_mainscript.GetOwnerID ()) - temp4));
				_mainscript.SetPlayerEisen (_mainscript.GetOwnerID (), checked(_mainscript.GetPlayerEisen (_mainscript.GetOwnerID ()) - temp5));
				_mainscript.SetRegionSoldaten (_mainscript.GetActiveRegion (), checked(_mainscript.GetRegionSoldaten (_mainscript.GetActiveRegion ()) + rekrut_soldaten));
				_mainscript.SetRegionKanonen (_mainscript.GetActiveRegion (), checked(_mainscript.GetRegionKanonen (_mainscript.GetActiveRegion ()) + rekrut_kanonen));
			}
		}
		if (f_Button (680, 420, b_abbrechen, b_abbrechen_down, 151) > 0) {
			aktivScreen = 0;
			_sound.PlaySound (1, 1.0f);
		}
		
		f_RenderTutorial (8);
	}

	public virtual void f_RenderAngriffScreen ()
	{
		_renderRegion.RenderSprite (256, 60, gfxMenue512.width, gfxMenue512.height, gfxMenue512, 102, col_standard);
		
		GUI.Label (new Rect (300, 150, 420, 25), _mainscript.GetText (16), "Box");
		GUI.contentColor = Color.black;
		GUI.Label (new Rect (300, 230, 300, 70), _renderRegion.GetRegionName (_mainscript.GetActiveRegion ()));
		Vector2 temp = myStyle.CalcSize (new GUIContent (_renderRegion.GetRegionName (_mainscript.GetActiveAttackRegion ())));
		GUI.Label (new Rect (720 - temp.x, 230, 300, 70), _renderRegion.GetRegionName (_mainscript.GetActiveAttackRegion ()));
		GUI.contentColor = Color.white;
		
		GUI.contentColor = Color.white;
		int temp1 = checked(_mainscript.GetRegionSoldaten (_mainscript.GetActiveRegion ()) - angriff_soldaten);
		int temp2 = checked(_mainscript.GetRegionKanonen (_mainscript.GetActiveRegion ()) - angriff_kanonen);
		GUI.Label (new Rect (300, 295, 50, 25), temp1.ToString (), "Box");
		GUI.Label (new Rect (300, 355, 50, 25), temp2.ToString (), "Box");
		GUI.Label (new Rect (670, 295, 50, 25), angriff_soldaten.ToString (), "Box");
		GUI.Label (new Rect (670, 355, 50, 25), angriff_kanonen.ToString (), "Box");
		
		GUI.contentColor = Color.black;
		GUI.Label (new Rect (395, 275, 200, 30), _mainscript.GetText (17));
		GUI.Label (new Rect (395, 335, 200, 30), _mainscript.GetText (18));
		
		temp = myStyle.CalcSize (new GUIContent (_mainscript.GetText (19)));
		GUI.Label (new Rect (512 - (temp.x / 2), 230, 300, 70), _mainscript.GetText (19));
		GUI.contentColor = Color.white;
		_renderRegion.RenderSprite (360, 270, _renderRegion.GetIconSoldat ().width, _renderRegion.GetIconSoldat ().height, _renderRegion.GetIconSoldat (), 103, col_standard);
		_renderRegion.RenderSprite (360, 330, _renderRegion.GetIconKanone ().width, _renderRegion.GetIconKanone ().height, _renderRegion.GetIconKanone (), 103, col_standard);
		
		angriff_soldaten = (int)GUI.HorizontalScrollbar (new Rect (360, 300, 300, 40), angriff_soldaten, 6, 0, 5 + ((_mainscript.GetRegionSoldaten (_mainscript.GetActiveRegion ()) + 1)));
		angriff_kanonen = (int)GUI.HorizontalScrollbar (new Rect (360, 360, 300, 40), angriff_kanonen, 6, 0, 5 + ((_mainscript.GetRegionKanonen (_mainscript.GetActiveRegion ()) + 1)));
		
		if (f_Button (600, 420, b_ok, b_ok_down, 151) > 0) {
			_sound.PlaySound (1, 1.0f);
			_mainscript.SetRegionSoldaten (_mainscript.GetActiveRegion (), checked(_mainscript.GetRegionSoldaten (_mainscript.GetActiveRegion ()) - angriff_soldaten));
			_mainscript.SetRegionKanonen (_mainscript.GetActiveRegion (), checked(_mainscript.GetRegionKanonen (_mainscript.GetActiveRegion ()) - angriff_kanonen));
			
			int temp4 = _mainscript.GetOwnerID ();
			
			if (temp4 == 1) {
				_mainscript.SetRegionSoldatenPlayer1 (_mainscript.GetActiveAttackRegion (), checked(angriff_soldaten + _mainscript.GetRegionSoldatenPlayer1 (_mainscript.GetActiveAttackRegion ())));
				_mainscript.SetRegionKanonenPlayer1 (_mainscript.GetActiveAttackRegion (), checked(angriff_kanonen + _mainscript.GetRegionKanonenPlayer1 (_mainscript.GetActiveAttackRegion ())));
			} else if (temp4 == 2) {
				_mainscript.SetRegionSoldatenPlayer2 (_mainscript.GetActiveAttackRegion (), checked(angriff_soldaten + _mainscript.GetRegionSoldatenPlayer2 (_mainscript.GetActiveAttackRegion ())));
				_mainscript.SetRegionKanonenPlayer2 (_mainscript.GetActiveAttackRegion (), checked(angriff_kanonen + _mainscript.GetRegionKanonenPlayer2 (_mainscript.GetActiveAttackRegion ())));
			} else if (temp4 == 3) {
				_mainscript.SetRegionSoldatenPlayer3 (_mainscript.GetActiveAttackRegion (), checked(angriff_soldaten + _mainscript.GetRegionSoldatenPlayer3 (_mainscript.GetActiveAttackRegion ())));
				_mainscript.SetRegionKanonenPlayer3 (_mainscript.GetActiveAttackRegion (), checked(angriff_kanonen + _mainscript.GetRegionKanonenPlayer3 (_mainscript.GetActiveAttackRegion ())));
			} else if (temp4 == 4) {
				_mainscript.SetRegionSoldatenPlayer4 (_mainscript.GetActiveAttackRegion (), checked(angriff_soldaten + _mainscript.GetRegionSoldatenPlayer4 (_mainscript.GetActiveAttackRegion ())));
				_mainscript.SetRegionKanonenPlayer4 (_mainscript.GetActiveAttackRegion (), checked(angriff_kanonen + _mainscript.GetRegionKanonenPlayer4 (_mainscript.GetActiveAttackRegion ())));
			}
			
			
			boolAngreifen = 0;
			_mainscript.SetActiveAttackRegion (0);
			aktivScreen = 0;
		}
		if (f_Button (680, 420, b_abbrechen, b_abbrechen_down, 151) > 0) {
			boolAngreifen = 0;
			_sound.PlaySound (1, 1.0f);
			_mainscript.SetActiveAttackRegion (0);
			aktivScreen = 0;
		}
	}



	public virtual int f_CheckAlive ()
	{
		int temp = 0;
		temp = 1;
		while (temp <= 80) {
			if (_mainscript.GetRegionOwner (temp) == _mainscript.GetOwnerID ()) {
				return 1;
			}
			temp = checked(temp + 1);
		}
		return 0;
	}

}
