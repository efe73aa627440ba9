/*
 * Runs turn order, computer players and the recruitment and attack dialogs, all through
 * _mainscript's per-region and per-player accessors. f_NextPlayer moves ownerID through 1 to 4
 * and, on wrapping, calls f_BerechneRunde. It calls itself again past computer and eliminated
 * players until it reaches a living human player, whose turn opens on screen 15. A computer
 * player's turn is f_BerechneKI, which buys buildings and troops in owned regions and moves armies
 * into neighbours. Both dialogs work on the active region. They turn scrollbar values into gold,
 * iron and troop changes only when OK is pressed. f_CheckAlive decides whether a player still owns
 * any region.
 */
using UnityEngine;

public partial class updateGUI : MonoBehaviour
{
	
	/// <summary>
	/// Each call handles one player change. Computer players are resolved right away: level-up
	/// check, AI and resources, then a further call. A human player stops the chain by opening
	/// screen 15.
	/// </summary>
	public virtual void f_NextPlayer ()
	{
		// mensch becomes 1 if any region 1 to 80 is owned by a player for whom GetPlayerMensch is
		// above 0. If none is, the game state is set to 8 and no further turn starts. This check
		// runs again on every call of the chain.
		int i=1;
		int mensch=0;
		while (i <= 80) {
			if (_mainscript.GetPlayerMensch ((_mainscript.GetRegionOwner (i))) > 0) {
				mensch = 1;
			}
			i++;
		}
		if (mensch == 0) {
			_mainscript.SetGameState (8);
		} else {
			// Id 5 wraps to 1 and triggers the round calculation. For example, when human player 4
			// ends a turn, ownerID becomes 1 and f_BerechneRunde runs before player 1 is handled.
			_mainscript.SetOwnerID (_mainscript.GetOwnerID () + 1);
			if (_mainscript.GetOwnerID () == 5) {
				_mainscript.SetOwnerID (1);
				f_BerechneRunde ();
			}
			
			if (_mainscript.GetPlayerMensch ((_mainscript.GetOwnerID ())) > 0) {
				if (f_CheckAlive () == 1) {
					_mainscript.CheckLevelUp ();
					// In round 1, human players are not given resources at turn start; computer
					// players always get f_Calc_Ressources after their AI step.
					if (_mainscript.GetRunde () != 1) {
						f_Calc_Ressources ();
					}
					// Screen 15 is the turn-start screen; f_UpdateGUI draws it through its switch.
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
				// A computer player is passed on whether or not it is alive. An eliminated one
				// only skips its AI and resource steps.
				f_NextPlayer ();
			}
		}
	}
	
	
	/// <summary>
	/// The AI goes through regions 1 to 80 and acts only on those the current player owns. Gold is
	/// checked before every purchase, so it never goes below zero here. Slot codes: 1 grain field,
	/// 2 marketplace, 3 iron mine, 4 barracks, 5 foundry, 6 town wall.
	/// </summary>
	public virtual void f_BerechneKI ()
	{
		int region=1;
		int n=0;
		int spieler=_mainscript.GetOwnerID ();
		while (region <= 80) {
			if (_mainscript.GetRegionOwner (region) == spieler) {
				// Slots 1 and 2 become grain fields and slot 3 a marketplace, each bought whenever
				// the slot is empty and gold allows it. There is no random chance for these three.
				if (_mainscript.GetRegionSlotsMax (region) >= 1) {
					if (_mainscript.GetRegionSlot (region, 1) == 0) {
						if (_mainscript.GetPlayerGold (spieler) >= _mainscript.GetKostenKornfeld ()) {
							_mainscript.SetPlayerGold (spieler, _mainscript.GetPlayerGold (spieler) - _mainscript.GetKostenKornfeld ());
							_mainscript.SetRegionSlot (region, 1, 1);
						}
					}
				}
				if (_mainscript.GetRegionSlotsMax (region) >= 2) {
					if (_mainscript.GetRegionSlot (region, 2) == 0) {
						if (_mainscript.GetPlayerGold (spieler) >= _mainscript.GetKostenKornfeld ()) {
							_mainscript.SetPlayerGold (spieler, _mainscript.GetPlayerGold (spieler) - _mainscript.GetKostenKornfeld ());
							_mainscript.SetRegionSlot (region, 2, 1);
						}
					}
				}
				if (_mainscript.GetRegionSlotsMax (region) >= 3) {
					if (_mainscript.GetRegionSlot (region, 3) == 0) {
						if (_mainscript.GetPlayerGold (spieler) >= _mainscript.GetKostenMarktplatz ()) {
							_mainscript.SetPlayerGold (spieler, _mainscript.GetPlayerGold (spieler) - _mainscript.GetKostenMarktplatz ());
							_mainscript.SetRegionSlot (region, 3, 2);
						}
					}
				}
				if (_mainscript.GetRegionSlotsMax (region) >= 4) {
					if (_mainscript.GetRegionSlot (region, 4) == 0) {
						// Slot 4 is offered iron mine, barracks, foundry and wall in turn, each
						// with about a 20% chance. Each later try requires the slot to still be
						// empty, so at most one is built. Ignoring gold, some building is placed
						// with a chance of 1 - 0.8^4, about 59%.
						if (UnityEngine.Random.value > 0.8f) {
							if (_mainscript.GetPlayerGold (spieler) >= _mainscript.GetKostenEisenmine ()) {
								_mainscript.SetPlayerGold (spieler, _mainscript.GetPlayerGold (spieler) - _mainscript.GetKostenEisenmine ());
								_mainscript.SetRegionSlot (region, 4, 3);
							}
						}
					}
				}
				if (_mainscript.GetRegionSlotsMax (region) >= 4) {
					if (_mainscript.GetRegionSlot (region, 4) == 0) {
						if (UnityEngine.Random.value > 0.8f) {
							if (_mainscript.GetPlayerGold (spieler) >= _mainscript.GetKostenKaserne ()) {
								_mainscript.SetPlayerGold (spieler, _mainscript.GetPlayerGold (spieler) - _mainscript.GetKostenKaserne ());
								_mainscript.SetRegionSlot (region, 4, 4);
							}
						}
					}
				}
				if (_mainscript.GetRegionSlotsMax (region) >= 4) {
					if (_mainscript.GetRegionSlot (region, 4) == 0) {
						if (UnityEngine.Random.value > 0.8f) {
							if (_mainscript.GetPlayerGold (spieler) >= _mainscript.GetKostenGiesserei ()) {
								_mainscript.SetPlayerGold (spieler, _mainscript.GetPlayerGold (spieler) - _mainscript.GetKostenGiesserei ());
								_mainscript.SetRegionSlot (region, 4, 5);
							}
						}
					}
				}
				if (_mainscript.GetRegionSlotsMax (region) >= 4) {
					if (_mainscript.GetRegionSlot (region, 4) == 0) {
						if (UnityEngine.Random.value > 0.8f) {
							if (_mainscript.GetPlayerGold (spieler) >= _mainscript.GetKostenStadtmauer ()) {
								_mainscript.SetPlayerGold (spieler, _mainscript.GetPlayerGold (spieler) - _mainscript.GetKostenStadtmauer ());
								_mainscript.SetRegionSlot (region, 4, 6);
							}
						}
					}
				}
				// Slot 5 is offered only barracks or foundry, in that order, each with about a 20%
				// chance.
				if (_mainscript.GetRegionSlotsMax (region) >= 5) {
					if (_mainscript.GetRegionSlot (region, 5) == 0) {
						if (UnityEngine.Random.value > 0.8f) {
							if (_mainscript.GetPlayerGold (spieler) >= _mainscript.GetKostenKaserne ()) {
								_mainscript.SetPlayerGold (spieler, _mainscript.GetPlayerGold (spieler) - _mainscript.GetKostenKaserne ());
								_mainscript.SetRegionSlot (region, 5, 4);
							}
						}
					}
				}
				if (_mainscript.GetRegionSlotsMax (region) >= 5) {
					if (_mainscript.GetRegionSlot (region, 5) == 0) {
						if (UnityEngine.Random.value > 0.8f) {
							if (_mainscript.GetPlayerGold (spieler) >= _mainscript.GetKostenGiesserei ()) {
								_mainscript.SetPlayerGold (spieler, _mainscript.GetPlayerGold (spieler) - _mainscript.GetKostenGiesserei ());
								_mainscript.SetRegionSlot (region, 5, 5);
							}
						}
					}
				}
				
				// A barracks in slot 4 or 5 lets the region gain at most one soldier per turn: 30%
				// chance, below 20 soldiers, gold permitting. Cannons below work the same way but
				// also need iron.
				if (_mainscript.GetRegionSlot (region, 4) == 4 || _mainscript.GetRegionSlot (region, 5) == 4) {
					if (_mainscript.GetRegionSoldaten (region) < 20) {
						if (UnityEngine.Random.value > 0.7f) {
							if (_mainscript.GetPlayerGold (spieler) >= _mainscript.GetPreisSoldat ()) {
								_mainscript.SetPlayerGold (spieler, _mainscript.GetPlayerGold (spieler) - _mainscript.GetPreisSoldat ());
								_mainscript.SetRegionSoldaten (region, _mainscript.GetRegionSoldaten (region) + 1);
							}
						}
					}
				}
				if (_mainscript.GetRegionSlot (region, 4) == 5 || _mainscript.GetRegionSlot (region, 5) == 5) {
					if (_mainscript.GetRegionKanonen (region) < 20) {
						if (UnityEngine.Random.value > 0.7f) {
							if (_mainscript.GetPlayerGold (spieler) >= _mainscript.GetPreisKanone ()) {
								if (_mainscript.GetPlayerEisen (spieler) >= _mainscript.GetEisenKanone ()) {
									_mainscript.SetPlayerGold (spieler, _mainscript.GetPlayerGold (spieler) - _mainscript.GetPreisKanone ());
									_mainscript.SetPlayerEisen (spieler, _mainscript.GetPlayerEisen (spieler) - _mainscript.GetEisenKanone ());
									_mainscript.SetRegionKanonen (region, _mainscript.GetRegionKanonen (region) + 1);
								}
							}
						}
					}
				}
				
				// With more than 10 soldiers, there is a 10% chance to send the army out.
				// f_NachbarRegion fills a list that GetNachbarRegion reads by index 0 to 9, where
				// entries above 0 are neighbours. Each neighbour gets a 50% chance in turn.
				if (_mainscript.GetRegionSoldaten (region) > 10) {
					if (UnityEngine.Random.value > 0.9f) {
						_renderRegion.f_NachbarRegion (region);
						n = 0;
						while (n <= 9) {
							if (_renderRegion.GetNachbarRegion (n) > 0) {
								if (UnityEngine.Random.value > 0.5f) {
									if (_mainscript.GetRegionSoldaten (region) > 10) {
										if (spieler == 1) {
											_mainscript.SetRegionSoldatenPlayer1 (_renderRegion.GetNachbarRegion (n), _mainscript.GetRegionSoldaten (region) + _mainscript.GetRegionSoldatenPlayer1 (_renderRegion.GetNachbarRegion (n)));
											// The whole garrison is added to the player's own
											// counter in the neighbour. Then a new garrison of
											// Random.Range(2,5), that is 2 to 4 soldiers, and 0 or
											// 1 cannons is set. Since that leaves 4 or fewer, the
											// >10 check stops further moves. For example, 15
											// soldiers and 3 cannons move out, leaving perhaps 3
											// soldiers and 1 cannon.
											_mainscript.SetRegionSoldaten (region, UnityEngine.Random.Range (2, 5));
											_mainscript.SetRegionKanonenPlayer1 (_renderRegion.GetNachbarRegion (n), _mainscript.GetRegionKanonen (region) + _mainscript.GetRegionKanonenPlayer1 (_renderRegion.GetNachbarRegion (n)));
											_mainscript.SetRegionKanonen (region, UnityEngine.Random.Range (0, 2));
										} else if (spieler == 2) {
											_mainscript.SetRegionSoldatenPlayer2 (_renderRegion.GetNachbarRegion (n), _mainscript.GetRegionSoldaten (region) + _mainscript.GetRegionSoldatenPlayer2 (_renderRegion.GetNachbarRegion (n)));
											_mainscript.SetRegionSoldaten (region, UnityEngine.Random.Range (2, 5));
											_mainscript.SetRegionKanonenPlayer2 (_renderRegion.GetNachbarRegion (n), _mainscript.GetRegionKanonen (region) + _mainscript.GetRegionKanonenPlayer2 (_renderRegion.GetNachbarRegion (n)));
											_mainscript.SetRegionKanonen (region, UnityEngine.Random.Range (0, 2));
										} else if (spieler == 3) {
											_mainscript.SetRegionSoldatenPlayer3 (_renderRegion.GetNachbarRegion (n), _mainscript.GetRegionSoldaten (region) + _mainscript.GetRegionSoldatenPlayer3 (_renderRegion.GetNachbarRegion (n)));
											_mainscript.SetRegionSoldaten (region, UnityEngine.Random.Range (2, 5));
											_mainscript.SetRegionKanonenPlayer3 (_renderRegion.GetNachbarRegion (n), _mainscript.GetRegionKanonen (region) + _mainscript.GetRegionKanonenPlayer3 (_renderRegion.GetNachbarRegion (n)));
											_mainscript.SetRegionKanonen (region, UnityEngine.Random.Range (0, 2));
										} else if (spieler == 4) {
											_mainscript.SetRegionSoldatenPlayer4 (_renderRegion.GetNachbarRegion (n), _mainscript.GetRegionSoldaten (region) + _mainscript.GetRegionSoldatenPlayer4 (_renderRegion.GetNachbarRegion (n)));
											_mainscript.SetRegionSoldaten (region, UnityEngine.Random.Range (2, 5));
											_mainscript.SetRegionKanonenPlayer4 (_renderRegion.GetNachbarRegion (n), _mainscript.GetRegionKanonen (region) + _mainscript.GetRegionKanonenPlayer4 (_renderRegion.GetNachbarRegion (n)));
											_mainscript.SetRegionKanonen (region, UnityEngine.Random.Range (0, 2));
										}
									}
								}
							}
							n++;
						}
					}
				}
			}
			region++;
		}
	}

	/// <summary>
	/// Screen 8 shows a single message with a cancel button that returns to the main screen.
	/// </summary>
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
	
	/// <summary>
	/// Screen 7 turns two scrollbar values into troops for the active region. Soldiers need a
	/// barracks and cannons a foundry anywhere in slots 1 to 6. Without one, a message replaces
	/// that scrollbar and its counter keeps its last value.
	/// </summary>
	public virtual void f_RenderRekrutierenScreen ()
	{
		_renderRegion.RenderSprite (256, 60, gfxMenue512.width, gfxMenue512.height, gfxMenue512, 102, col_standard);
		
		GUI.Label (new Rect (300, 150, 420, 25), _mainscript.GetText (20), "Box");
		GUI.contentColor = Color.white;
		GUI.Label (new Rect (290, 420, 240, 65), _mainscript.GetText (22), "box");
		GUI.contentColor = Color.black;
		GUI.Label (new Rect (375, 275, 200, 30), _mainscript.GetText (17));
		GUI.Label (new Rect (375, 335, 200, 30), _mainscript.GetText (18));
		Vector2 size = myStyle.CalcSize (new GUIContent (_mainscript.GetText (21)));
		GUI.Label (new Rect (512 - (size.x / 2), 220, 400, 70), _mainscript.GetText (21));
		GUI.contentColor = Color.white;
		
		_renderRegion.RenderSprite (340, 270, _renderRegion.GetIconSoldat ().width, _renderRegion.GetIconSoldat ().height, _renderRegion.GetIconSoldat (), 103, col_standard);
		_renderRegion.RenderSprite (340, 330, _renderRegion.GetIconKanone ().width, _renderRegion.GetIconKanone ().height, _renderRegion.GetIconKanone (), 103, col_standard);
		
		// Each flag becomes 1 when any checked slot holds the matching code; several barracks
		// count the same as one.
		int kaserne = 0;
		int giesserei = 0;
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 1) == 4) {
			kaserne = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 2) == 4) {
			kaserne = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 3) == 4) {
			kaserne = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 4) == 4) {
			kaserne = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 5) == 4) {
			kaserne = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 6) == 4) {
			kaserne = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 1) == 5) {
			giesserei = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 2) == 5) {
			giesserei = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 3) == 5) {
			giesserei = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 4) == 5) {
			giesserei = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 5) == 5) {
			giesserei = 1;
		}
		if (_mainscript.GetRegionSlot (_mainscript.GetActiveRegion (), 6) == 5) {
			giesserei = 1;
		}
		if (kaserne == 1) {
			GUI.Label (new Rect (650, 295, 50, 25), rekrut_soldaten.ToString (), "Box");
		}
		if (giesserei == 1) {
			GUI.Label (new Rect (650, 355, 50, 25), rekrut_kanonen.ToString (), "Box");
		}
		if (kaserne == 1) {
			// With a range of 0 to 26 and a thumb size of 6, the value can reach 26 - 6 = 20. The
			// result is truncated to int.
			rekrut_soldaten = (int)GUI.HorizontalScrollbar (new Rect (340, 300, 300, 40), rekrut_soldaten, 6, 0, 26);
		} else {
			GUI.Label (new Rect (340, 300, 300, 25), _mainscript.GetText (24), "Box");
		}
		
		if (giesserei == 1) {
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
		
		
		// Runs every pass and lowers the request until gold covers it, taking cannons first and
		// soldiers only once cannons are 0. For example, with a soldier at 10, a cannon at 30,
		// gold 100 and a request of 5 and 3: 140 drops to 110, then to 80 with 1 cannon.
		int bedarf = _mainscript.GetPreisSoldat () * rekrut_soldaten + _mainscript.GetPreisKanone () * rekrut_kanonen;
		while (bedarf > _mainscript.GetPlayerGold (_mainscript.GetOwnerID ())) {
			if (rekrut_kanonen == 0) {
				rekrut_soldaten = rekrut_soldaten - 1;
			} else {
				rekrut_kanonen = rekrut_kanonen - 1;
			}
			bedarf = _mainscript.GetPreisSoldat () * rekrut_soldaten + _mainscript.GetPreisKanone () * rekrut_kanonen;
		}
		// Cannons are then lowered until iron covers them. For example, 5 iron per cannon with 3
		// iron available leaves 0 cannons. These clamps change the fields, so the scrollbars snap
		// back on the next pass.
		bedarf = _mainscript.GetEisenKanone () * rekrut_kanonen;
		
		while (bedarf > _mainscript.GetPlayerEisen (_mainscript.GetOwnerID ())) {
			rekrut_kanonen = rekrut_kanonen - 1;
			bedarf = _mainscript.GetEisenKanone () * rekrut_kanonen;
		}

		// Each total is shown red when it exceeds the player's stock of that resource, otherwise
		// white.
		int kosten = _mainscript.GetPreisSoldat () * rekrut_soldaten + _mainscript.GetPreisKanone () * rekrut_kanonen;
		if (kosten <= _mainscript.GetPlayerGold (_mainscript.GetOwnerID ())) {
			GUI.contentColor = Color.white;
		} else {
			GUI.contentColor = Color.red;
		}
		GUI.Label (new Rect (330, 445, 200, 30), kosten.ToString ());
		kosten = _mainscript.GetEisenKanone () * rekrut_kanonen;
		if (kosten <= _mainscript.GetPlayerEisen (_mainscript.GetOwnerID ())) {
			GUI.contentColor = Color.white;
		} else {
			GUI.contentColor = Color.red;
		}
		GUI.Label (new Rect (463, 445, 200, 30), kosten.ToString ());
		
		// OK checks both costs again before paying. If either exceeds the stock, nothing is paid
		// and the dialog stays open.
		if (f_Button (600, 420, b_ok, b_ok_down, 151) > 0) {
			_sound.PlaySound (1, 1.0f);
			kosten = _mainscript.GetPreisSoldat () * rekrut_soldaten + _mainscript.GetPreisKanone () * rekrut_kanonen;
			int kostenEisen = _mainscript.GetEisenKanone () * rekrut_kanonen;
			if (kosten <= _mainscript.GetPlayerGold (_mainscript.GetOwnerID ()) && kostenEisen <= _mainscript.GetPlayerEisen (_mainscript.GetOwnerID ())) {
				aktivScreen = 0;
				_mainscript.SetPlayerGold (_mainscript.GetOwnerID (), _mainscript.GetPlayerGold (_mainscript.GetOwnerID ()) - kosten);
				_mainscript.SetPlayerEisen (_mainscript.GetOwnerID (), _mainscript.GetPlayerEisen (_mainscript.GetOwnerID ()) - kostenEisen);
				_mainscript.SetRegionSoldaten (_mainscript.GetActiveRegion (), _mainscript.GetRegionSoldaten (_mainscript.GetActiveRegion ()) + rekrut_soldaten);
				_mainscript.SetRegionKanonen (_mainscript.GetActiveRegion (), _mainscript.GetRegionKanonen (_mainscript.GetActiveRegion ()) + rekrut_kanonen);
			}
		}
		// Cancel keeps the counters; the recruit button on the main screen zeroes them the next
		// time the dialog opens.
		if (f_Button (680, 420, b_abbrechen, b_abbrechen_down, 151) > 0) {
			aktivScreen = 0;
			_sound.PlaySound (1, 1.0f);
		}
		
		// Tutorial 8 is drawn last, over the dialog.
		f_RenderTutorial (8);
	}

	/// <summary>
	/// Screen 1 splits the active region's troops between staying and attacking
	/// GetActiveAttackRegion. Troops leave the home garrison only when OK is pressed.
	/// </summary>
	public virtual void f_RenderAngriffScreen ()
	{
		_renderRegion.RenderSprite (256, 60, gfxMenue512.width, gfxMenue512.height, gfxMenue512, 102, col_standard);
		
		GUI.Label (new Rect (300, 150, 420, 25), _mainscript.GetText (16), "Box");
		GUI.contentColor = Color.black;
		GUI.Label (new Rect (300, 230, 300, 70), _renderRegion.GetRegionName (_mainscript.GetActiveRegion ()));
		Vector2 size = myStyle.CalcSize (new GUIContent (_renderRegion.GetRegionName (_mainscript.GetActiveAttackRegion ())));
		// The target name is right-aligned to x 720 by subtracting its full measured width.
		GUI.Label (new Rect (720 - size.x, 230, 300, 70), _renderRegion.GetRegionName (_mainscript.GetActiveAttackRegion ()));
		GUI.contentColor = Color.white;
		
		GUI.contentColor = Color.white;
		// The kept counts are recomputed from the current scrollbar values on each pass, before
		// the scrollbars are drawn.
		int bleibenSoldaten = _mainscript.GetRegionSoldaten (_mainscript.GetActiveRegion ()) - angriff_soldaten;
		int bleibenKanonen = _mainscript.GetRegionKanonen (_mainscript.GetActiveRegion ()) - angriff_kanonen;
		GUI.Label (new Rect (300, 295, 50, 25), bleibenSoldaten.ToString (), "Box");
		GUI.Label (new Rect (300, 355, 50, 25), bleibenKanonen.ToString (), "Box");
		GUI.Label (new Rect (670, 295, 50, 25), angriff_soldaten.ToString (), "Box");
		GUI.Label (new Rect (670, 355, 50, 25), angriff_kanonen.ToString (), "Box");
		
		GUI.contentColor = Color.black;
		GUI.Label (new Rect (395, 275, 200, 30), _mainscript.GetText (17));
		GUI.Label (new Rect (395, 335, 200, 30), _mainscript.GetText (18));
		
		size = myStyle.CalcSize (new GUIContent (_mainscript.GetText (19)));
		GUI.Label (new Rect (512 - (size.x / 2), 230, 300, 70), _mainscript.GetText (19));
		GUI.contentColor = Color.white;
		_renderRegion.RenderSprite (360, 270, _renderRegion.GetIconSoldat ().width, _renderRegion.GetIconSoldat ().height, _renderRegion.GetIconSoldat (), 103, col_standard);
		_renderRegion.RenderSprite (360, 330, _renderRegion.GetIconKanone ().width, _renderRegion.GetIconKanone ().height, _renderRegion.GetIconKanone (), 103, col_standard);
		
		// The right value is 5 + (n + 1) with a thumb size of 6, so the value can reach n, the
		// full garrison. For example, 12 soldiers give a right value of 18 and a maximum of 12.
		angriff_soldaten = (int)GUI.HorizontalScrollbar (new Rect (360, 300, 300, 40), angriff_soldaten, 6, 0, 5 + ((_mainscript.GetRegionSoldaten (_mainscript.GetActiveRegion ()) + 1)));
		angriff_kanonen = (int)GUI.HorizontalScrollbar (new Rect (360, 360, 300, 40), angriff_kanonen, 6, 0, 5 + ((_mainscript.GetRegionKanonen (_mainscript.GetActiveRegion ()) + 1)));
		
		if (f_Button (600, 420, b_ok, b_ok_down, 151) > 0) {
			_sound.PlaySound (1, 1.0f);
			// The sent troops leave the home garrison and are added to the owner's own counter in
			// the target region. That counter is separate from the target's garrison.
			_mainscript.SetRegionSoldaten (_mainscript.GetActiveRegion (), _mainscript.GetRegionSoldaten (_mainscript.GetActiveRegion ()) - angriff_soldaten);
			_mainscript.SetRegionKanonen (_mainscript.GetActiveRegion (), _mainscript.GetRegionKanonen (_mainscript.GetActiveRegion ()) - angriff_kanonen);
			
			int spieler = _mainscript.GetOwnerID ();
			
			if (spieler == 1) {
				_mainscript.SetRegionSoldatenPlayer1 (_mainscript.GetActiveAttackRegion (), angriff_soldaten + _mainscript.GetRegionSoldatenPlayer1 (_mainscript.GetActiveAttackRegion ()));
				_mainscript.SetRegionKanonenPlayer1 (_mainscript.GetActiveAttackRegion (), angriff_kanonen + _mainscript.GetRegionKanonenPlayer1 (_mainscript.GetActiveAttackRegion ()));
			} else if (spieler == 2) {
				_mainscript.SetRegionSoldatenPlayer2 (_mainscript.GetActiveAttackRegion (), angriff_soldaten + _mainscript.GetRegionSoldatenPlayer2 (_mainscript.GetActiveAttackRegion ()));
				_mainscript.SetRegionKanonenPlayer2 (_mainscript.GetActiveAttackRegion (), angriff_kanonen + _mainscript.GetRegionKanonenPlayer2 (_mainscript.GetActiveAttackRegion ()));
			} else if (spieler == 3) {
				_mainscript.SetRegionSoldatenPlayer3 (_mainscript.GetActiveAttackRegion (), angriff_soldaten + _mainscript.GetRegionSoldatenPlayer3 (_mainscript.GetActiveAttackRegion ()));
				_mainscript.SetRegionKanonenPlayer3 (_mainscript.GetActiveAttackRegion (), angriff_kanonen + _mainscript.GetRegionKanonenPlayer3 (_mainscript.GetActiveAttackRegion ()));
			} else if (spieler == 4) {
				_mainscript.SetRegionSoldatenPlayer4 (_mainscript.GetActiveAttackRegion (), angriff_soldaten + _mainscript.GetRegionSoldatenPlayer4 (_mainscript.GetActiveAttackRegion ()));
				_mainscript.SetRegionKanonenPlayer4 (_mainscript.GetActiveAttackRegion (), angriff_kanonen + _mainscript.GetRegionKanonenPlayer4 (_mainscript.GetActiveAttackRegion ()));
			}
			
			
			boolAngreifen = 0;
			// Clearing the attack region and boolAngreifen ends attack mode, so this screen and
			// the attack tutorial are not shown again until a new attack starts.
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



	/// <summary>
	/// Returns 1 as soon as any region 1 to 80 is owned by the current ownerID, otherwise 0.
	/// Callers compare with 1.
	/// </summary>
	public virtual int f_CheckAlive ()
	{
		int i = 1;
		while (i <= 80) {
			if (_mainscript.GetRegionOwner (i) == _mainscript.GetOwnerID ()) {
				return 1;
			}
			i++;
		}
		return 0;
	}

}
