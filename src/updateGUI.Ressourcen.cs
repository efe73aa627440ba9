/*
 * Runs one round of the current owner's economy and shows its summary. f_Calc_Ressources lets at
 * most one random event change the owner's stock or regions, then adds up troop pay over regions 1
 * to 80. It derives births, deaths and migration from population and satisfaction, collects taxes
 * and land production, and feeds the people from the granary. It then spreads net growth over
 * owned regions one person at a time and finally floors gold, grain and iron at zero. Every value
 * is read and written through _mainscript for the ID that GetOwnerID returns.
 * f_RenderRundenstartScreenPlayer reads the event code left in buf_zufall, so it relies on
 * f_Calc_Ressources having run first.
 */
using UnityEngine;
using System;

public partial class updateGUI : MonoBehaviour {

    /// <summary>
    /// The buf_ fields keep this round's figures after the method returns, so they can be
    /// displayed. Calling the method twice for one owner applies the whole round twice.
    /// </summary>
    public virtual void f_Calc_Ressources() {
        int i = 0;
        float buf1 = 0.0f;

        // All per-round counters start from zero because the steps below only add to them. Without
        // this reset, the previous round's totals would carry over.
        buf_bevoelkerung = 0;
        buf_natuerlicher_tod = 0;
        buf_geboren = 0;
        buf_ausgewandert = 0;
        buf_eingewandert = 0;
        buf_hungertod = 0;

        buf_korn = 0;
        buf_eisen = 0;
        buf_gold = 0;
        buf_steuern = 0;

        buf_wachstum = 0;
        buf_korn_verbraucht = 0;
        buf_sold_soldaten = 0;
        buf_sold_kanonen = 0;
        buf_gold_vorher = 0;

        // The reset makes the event chain possible: each test requires buf_zufall == 0, so the
        // first event that hits sets a nonzero code and blocks every later one. At most one event
        // therefore happens per call. Later events are also rarer than their own threshold
        // suggests, because they get a chance only when all earlier rolls missed.
        buf_zufall = 0;

        // Epedemie
        if(buf_zufall == 0 && UnityEngine.Random.value > 0.98f) {
            // Random.value lies in [0, 1], so a value above 0.98 is roughly a 2% chance.
            buf_zufall = 1;
            for(i=1;i<=80;i++ ) {
                if (_mainscript.GetRegionOwner (i) == _mainscript.GetOwnerID ()) {
                    // Each owned region keeps 70% of its people, truncated, with a floor of 3. For
                    // example, 10 becomes 7, while 4 becomes 2 and is raised back to 3.
                    _mainscript.SetRegionBevoelkerung (i, (int)(_mainscript.GetRegionBevoelkerung (i) * 0.7f)); 
                    if (_mainscript.GetRegionBevoelkerung (i) < 3) {
                        _mainscript.SetRegionBevoelkerung (i, 3);
                    }
                }
            }
        }

        // Räuber haben den Staatsschatz geplündert
        if(buf_zufall == 0 && UnityEngine.Random.value > 0.97f) {
            buf_zufall = 2;
            // The treasury drops to 80%, truncated to an int, so 1234 gold becomes 987.
            _mainscript.SetPlayerGold ((_mainscript.GetOwnerID ()), (int)(_mainscript.GetPlayerGold ((_mainscript.GetOwnerID ())) * 0.8f));
        }

        // Ungeziefer frisst die Kornkammer teilweise leer
        if(buf_zufall == 0 && UnityEngine.Random.value > 0.97f) {
            buf_zufall = 3;
            // The granary is halved. Unlike gold, the result is not cast to int here.
            _mainscript.SetPlayerKornkammer (_mainscript.GetOwnerID (), _mainscript.GetPlayerKornkammer (_mainscript.GetOwnerID ()) * 0.5f);
        }

        // Heiratsantrag...
        if(buf_zufall == 0 && 
        	UnityEngine.Random.value > 0.95f &&
			_mainscript.GetPlayerVerheiratet(_mainscript.GetOwnerID()) == 0) {
            buf_zufall = 4;
            // This event can happen only while GetPlayerVerheiratet is 0 for the owner.
            // SetPlayerVerheiratet receives only the ID, so the value it stores is chosen inside
            // _mainscript.
            _mainscript.SetPlayerVerheiratet (_mainscript.GetOwnerID ());
        }    

        // Neues Kind geboren
        if(buf_zufall == 0 && 
        	UnityEngine.Random.value > 0.97f &&
			_mainscript.GetPlayerVerheiratet(_mainscript.GetOwnerID()) != 0 &&
			_mainscript.GetPlayerKinder(_mainscript.GetOwnerID()) < 8) {
            // This event needs a nonzero GetPlayerVerheiratet and fewer than 8 children, so it
            // never raises the count above 8.
            buf_zufall = 5;
            _mainscript.SetPlayerKinder (_mainscript.GetOwnerID (), (_mainscript.GetPlayerKinder (_mainscript.GetOwnerID ()) + 1));
        }

        // Jemand schenkt dir Gold
        if(buf_zufall == 0 && UnityEngine.Random.value > 0.96f) {
            buf_zufall = 6;
            _mainscript.SetPlayerGold ((_mainscript.GetOwnerID ()), (_mainscript.GetPlayerGold ((_mainscript.GetOwnerID ())) + 5000));
        }   

        // Eines der Kinder ist gestorben
        if(buf_zufall == 0 && 
        	UnityEngine.Random.value > 0.97f &&
			_mainscript.GetPlayerKinder(_mainscript.GetOwnerID()) > 0) {
            // The guard requires more than 0 children, so this decrement cannot take the count
            // below zero.
            buf_zufall = 7;
            _mainscript.SetPlayerKinder (_mainscript.GetOwnerID (), (_mainscript.GetPlayerKinder (_mainscript.GetOwnerID ()) - 1));
        }     

        // Erze in FElsen gefunden
        if(buf_zufall == 0 && UnityEngine.Random.value > 0.95f) {
            buf_zufall = 8;
            _mainscript.SetPlayerGold ((_mainscript.GetOwnerID ()), (_mainscript.GetPlayerGold ((_mainscript.GetOwnerID ())) + 500));
        }              

        // Bergwerk
        if(buf_zufall == 0 && UnityEngine.Random.value > 0.95f) {
            buf_zufall = 9;
            _mainscript.SetPlayerEisen (_mainscript.GetOwnerID (), (_mainscript.GetPlayerEisen (_mainscript.GetOwnerID ()) + 100));
        }

        // Ernte ist besonders gut gelungen
        if(buf_zufall == 0 && UnityEngine.Random.value > 0.96f) {
            buf_zufall = 10;
            _mainscript.SetPlayerKornkammer (_mainscript.GetOwnerID (), _mainscript.GetPlayerKornkammer (_mainscript.GetOwnerID ()) + 1000);
        }

        // Handelsweg
        if(buf_zufall == 0 && UnityEngine.Random.value > 0.96f) {
            buf_zufall = 11;
            _mainscript.SetPlayerGold ((_mainscript.GetOwnerID ()), (_mainscript.GetPlayerGold ((_mainscript.GetOwnerID ())) + 3000));
        }
        
        // gute staatl Entscheidung
        if(buf_zufall == 0 && UnityEngine.Random.value > 0.96f) {
            buf_zufall = 12;
            // Satisfaction rises by 30 and is then capped at 100, so 85 becomes 115 and is set
            // back to 100.
            _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), _mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) + 30);
            if (_mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) > 100) {
                _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), 100);
            }
        }

        // schlechte staatl Entscheidung
        if(buf_zufall == 0 && UnityEngine.Random.value > 0.96f) {
            buf_zufall = 13;
            // Satisfaction falls by 30 and is floored at 0, so 20 becomes -10 and is set to 0.
            _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), _mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) - 30);
            if (_mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) < 0) {
                _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), 0);
            }
        }      

        // Stahlwerke gebaut
        if(buf_zufall == 0 && UnityEngine.Random.value > 0.95f) {
            buf_zufall = 14;
            // Iron may go negative here; the clamp at the end of the method sets it back to 0.
            _mainscript.SetPlayerEisen(_mainscript.GetOwnerID(),(_mainscript.GetPlayerEisen(_mainscript.GetOwnerID()) - 50));
        }

        // Leute strömen in die Städte
        if(buf_zufall == 0 && UnityEngine.Random.value > 0.97f) {
            buf_zufall = 15;
            for(i=1;i<=80;i++ ) {
                if (_mainscript.GetRegionOwner (i) == _mainscript.GetOwnerID ()) {
                    // Owned regions grow by 30%, truncated, and are capped at
                    // GetRegionBevoelkerungMax. For example, 80 people with a maximum of 100
                    // become 104 and are cut back to 100.
                    _mainscript.SetRegionBevoelkerung (i, (int)(_mainscript.GetRegionBevoelkerung (i) * 1.3f)); 
                    if (_mainscript.GetRegionBevoelkerung (i) > _mainscript.GetRegionBevoelkerungMax (i)) {
                        _mainscript.SetRegionBevoelkerung (i, _mainscript.GetRegionBevoelkerungMax (i));
                    }
                }
            }
        }    

        // Einhorn erscheint in einem Zauberwald...
        if(buf_zufall == 0 && UnityEngine.Random.value > 0.95f) {
            buf_zufall = 16;
            // Gold can fall below zero here as well. Only the check at the end of the method
            // floors it.
            _mainscript.SetPlayerGold ((_mainscript.GetOwnerID ()), (_mainscript.GetPlayerGold ((_mainscript.GetOwnerID ())) - 100));
        }      

        // Sauerstoffarme Eisenqualle...
        if(buf_zufall == 0 && UnityEngine.Random.value > 0.96f) {
            buf_zufall = 17;
            _mainscript.SetPlayerGold ((_mainscript.GetOwnerID ()), (_mainscript.GetPlayerGold ((_mainscript.GetOwnerID ())) + 1000));
        }     

        // Technische Fortschritte fücherfern
        if(buf_zufall == 0 && UnityEngine.Random.value > 0.95f) {
            buf_zufall = 18;
            _mainscript.SetPlayerGold ((_mainscript.GetOwnerID ()), (_mainscript.GetPlayerGold ((_mainscript.GetOwnerID ())) + 1));
        }          

        // LNG-Kaserne erforscht
        if(buf_zufall == 0 && UnityEngine.Random.value > 0.95f) {
            buf_zufall = 19;
            _mainscript.SetPlayerGold ((_mainscript.GetOwnerID ()), (_mainscript.GetPlayerGold ((_mainscript.GetOwnerID ())) - 200));
        }               

        // Total Paid Gold
        buf_gold_vorher = _mainscript.GetPlayerGold (_mainscript.GetOwnerID ());

        // buf_gold_vorher captures gold after the random event but before taxes, production and
        // pay. Upkeep: for each of the 80 regions, the garrison of an owned region is charged
        // GetSoldKanone or GetSoldSoldat per unit. Independently of who owns the region, the
        // owner's own per-player troop counts there are charged as well.
        for (i = 1; i <= 80; i += 1) {
            if (_mainscript.GetRegionOwner (i) == _mainscript.GetOwnerID ()) {
                buf_sold_kanonen = buf_sold_kanonen + (_mainscript.GetRegionKanonen (i) * _mainscript.GetSoldKanone());
                buf_sold_soldaten = buf_sold_soldaten + (_mainscript.GetRegionSoldaten (i) * _mainscript.GetSoldSoldat());
            }
            // This switch runs for every region, owned or not. An owner ID outside 1 to 4 pays
            // only for the garrisons of owned regions.
            switch (_mainscript.GetOwnerID ()) {
            case 1:
                buf_sold_soldaten = buf_sold_soldaten + _mainscript.GetRegionSoldatenPlayer1 (i) * _mainscript.GetSoldSoldat();
                buf_sold_kanonen = buf_sold_kanonen + (_mainscript.GetRegionKanonenPlayer1 (i) * _mainscript.GetSoldKanone());
                break;
            case 2:
                buf_sold_soldaten = buf_sold_soldaten + (_mainscript.GetRegionSoldatenPlayer2 (i) * _mainscript.GetSoldSoldat());
                buf_sold_kanonen = buf_sold_kanonen + (_mainscript.GetRegionKanonenPlayer2 (i) * _mainscript.GetSoldKanone());
                break;
            case 3:
                buf_sold_soldaten = buf_sold_soldaten + (_mainscript.GetRegionSoldatenPlayer3 (i) * _mainscript.GetSoldSoldat());
                buf_sold_kanonen = buf_sold_kanonen + (_mainscript.GetRegionKanonenPlayer3 (i) * _mainscript.GetSoldKanone());
                break;
            case 4:
                buf_sold_soldaten = buf_sold_soldaten + (_mainscript.GetRegionSoldatenPlayer4 (i) * _mainscript.GetSoldSoldat());
                buf_sold_kanonen = buf_sold_kanonen + (_mainscript.GetRegionKanonenPlayer4 (i) * _mainscript.GetSoldKanone());
                break;
            }
        }

        // Population is summed only over regions the current owner holds. All of the rates below
        // are fractions of this total: natural death takes 1 to 5% and births add 3 to 10%.
        for (i = 1; i <= 80; i += 1) {

            // Bevoelkerung im Reich ermitteln
            if (_mainscript.GetRegionOwner (i) == _mainscript.GetOwnerID ()) {
                buf_bevoelkerung = buf_bevoelkerung + _mainscript.GetRegionBevoelkerung (i);
            }
        }


        // natürlicher Tod
        buf_natuerlicher_tod = buf_bevoelkerung * UnityEngine.Random.Range (0.01f, 0.05f);

        // Geburt
        buf_geboren = buf_bevoelkerung * UnityEngine.Random.Range (0.03f, 0.1f);

        // Auswanderung
        buf1 = _mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ());

        // buf1 now holds satisfaction. Emigration falls as satisfaction rises, in five bands with
        // edges at 20, 40, 60 and 80. Below 20, people leave at 6 to 9% per round; at 80 or more,
        // only 1 to 2% leave. The bands do not overlap and cover every value, so exactly one
        // branch runs. For example, 1000 people at satisfaction 50 lose 30 to 40 to emigration.
        if (buf1 < 20) {
            buf_ausgewandert = buf_bevoelkerung * UnityEngine.Random.Range (0.06f, 0.09f);
        }
        if (buf1 >= 20 && buf1 < 40) {
            buf_ausgewandert = buf_bevoelkerung * UnityEngine.Random.Range (0.04f, 0.06f);
        }
        if (buf1 >= 40 && buf1 < 60) {
            buf_ausgewandert = buf_bevoelkerung * UnityEngine.Random.Range (0.03f, 0.04f);
        }
        if (buf1 >= 60 && buf1 < 80) {
            buf_ausgewandert = buf_bevoelkerung * UnityEngine.Random.Range (0.02f, 0.03f);
        }
        if (buf1 >= 80) {
            buf_ausgewandert = buf_bevoelkerung * UnityEngine.Random.Range (0.01f, 0.02f);
        }

        // Einwanderung
        if (buf1 < 20) {
            // Immigration uses the same bands in the reverse direction, from 0 to 1% below 20 up
            // to 5 to 7% at 80 or more.
            buf_eingewandert = buf_bevoelkerung * UnityEngine.Random.Range (0.0f, 0.01f);
        }
        if (buf1 >= 20 && buf1 < 40) {
            buf_eingewandert = buf_bevoelkerung * UnityEngine.Random.Range (0.01f, 0.02f);
        }
        if (buf1 >= 40 && buf1 < 60) {
            buf_eingewandert = buf_bevoelkerung * UnityEngine.Random.Range (0.02f, 0.03f);
        }
        if (buf1 >= 60 && buf1 < 80) {
            buf_eingewandert = buf_bevoelkerung * UnityEngine.Random.Range (0.03f, 0.05f);
        }
        if (buf1 >= 80) {
            buf_eingewandert = buf_bevoelkerung * UnityEngine.Random.Range (0.05f, 0.07f);
            // Five people times at most 7% is 0.35, which the rounding later turns into 0. The
            // extra 1 ensures that a very small, contented realm still gains one immigrant, since
            // 1.35 rounds to 1.
            if (buf_bevoelkerung <= 5) {
                buf_eingewandert = buf_eingewandert + 1;
            }
        }

        // Nahrungsproduktion
        for (i = 1; i <= 80; i += 1) {
            if (_mainscript.GetRegionOwner (i) == _mainscript.GetOwnerID ()) {

                // Tax per owned region is population times the player's tax level times
                // GetSteuern. For example, 200 people at level 3 with a GetSteuern of 0.5 would
                // give 300. The total is credited only after the feeding step.
                buf_steuern = buf_steuern + _mainscript.GetRegionBevoelkerung(i) * (_mainscript.GetPlayerSteuern (_mainscript.GetOwnerID ()) * _mainscript.GetSteuern ());

                //  Kornproduktion des Landes einberechnen
                if (_mainscript.GetRegionWetter(i) == 0) {
                    // Wetter Normal 
                    if (_mainscript.GetRegionSlot(i, 1) == 1) { buf_korn = buf_korn + _mainscript.GetKorn (); }
                    // Each of the five slots holding 1 yields one GetKorn in normal weather, or
                    // one GetKornSchlecht when GetRegionWetter is nonzero. A region with three
                    // such slots therefore adds three times the rate.
                    if (_mainscript.GetRegionSlot(i, 2) == 1) { buf_korn = buf_korn + _mainscript.GetKorn (); }
                    if (_mainscript.GetRegionSlot(i, 3) == 1) { buf_korn = buf_korn + _mainscript.GetKorn (); }
                    if (_mainscript.GetRegionSlot(i, 4) == 1) { buf_korn = buf_korn + _mainscript.GetKorn (); }
                    if (_mainscript.GetRegionSlot(i, 5) == 1) { buf_korn = buf_korn + _mainscript.GetKorn (); }
                } else {
                    // Wetter Schlecht
                    if (_mainscript.GetRegionSlot(i, 1) == 1) { buf_korn = buf_korn + _mainscript.GetKornSchlecht (); }
                    if (_mainscript.GetRegionSlot(i, 2) == 1) { buf_korn = buf_korn + _mainscript.GetKornSchlecht (); }
                    if (_mainscript.GetRegionSlot(i, 3) == 1) { buf_korn = buf_korn + _mainscript.GetKornSchlecht (); }
                    if (_mainscript.GetRegionSlot(i, 4) == 1) { buf_korn = buf_korn + _mainscript.GetKornSchlecht (); }
                    if (_mainscript.GetRegionSlot(i, 5) == 1) { buf_korn = buf_korn + _mainscript.GetKornSchlecht (); }
                }
                    
                // A slot value of 2 produces gold and a value of 3 produces iron, both independent
                // of the weather. A slot holds one value, so it counts toward only one product.
                if (_mainscript.GetRegionSlot(i, 1) == 2) { buf_gold = buf_gold + _mainscript.GetGold (); }
                if (_mainscript.GetRegionSlot(i, 2) == 2) { buf_gold = buf_gold + _mainscript.GetGold (); }
                if (_mainscript.GetRegionSlot(i, 3) == 2) { buf_gold = buf_gold + _mainscript.GetGold (); }
                if (_mainscript.GetRegionSlot(i, 4) == 2) { buf_gold = buf_gold + _mainscript.GetGold (); }
                if (_mainscript.GetRegionSlot(i, 5) == 2) { buf_gold = buf_gold + _mainscript.GetGold (); }

                if (_mainscript.GetRegionSlot(i, 1) == 3) { buf_eisen = buf_eisen + _mainscript.GetEisen (); }
                if (_mainscript.GetRegionSlot(i, 2) == 3) { buf_eisen = buf_eisen + _mainscript.GetEisen (); }
                if (_mainscript.GetRegionSlot(i, 3) == 3) { buf_eisen = buf_eisen + _mainscript.GetEisen (); }
                if (_mainscript.GetRegionSlot(i, 4) == 3) { buf_eisen = buf_eisen + _mainscript.GetEisen (); }
                if (_mainscript.GetRegionSlot(i, 5) == 3) { buf_eisen = buf_eisen + _mainscript.GetEisen (); }
            }
        }

        // When GetPlayerMensch is 0 for the owner, grain, iron and gold production is doubled at
        // difficulty 1 and tripled at difficulty 2. Difficulty 0 or any other value leaves
        // production unchanged, and taxes and pay are never multiplied.
        if (_mainscript.GetPlayerMensch (_mainscript.GetOwnerID ()) == 0) {
            switch (_mainscript.GetSchwierigkeit ()) {
            case 0: //Normal
                break;

            case 1: //Schwer
                buf_korn = buf_korn * 2;
                buf_eisen = buf_eisen * 2;
                buf_gold = buf_gold * 2;
                break;

            case 2://Episch
                buf_korn = buf_korn * 3;
                buf_eisen = buf_eisen * 3;
                buf_gold = buf_gold * 3;
                break;
            }
        } 

        // Ernährung des Volkes
        buf_hungertod = 0;

        // Feeding starts at the player's assigned ration level and steps down. The first level i
        // that the granary can pay for, at population × i × 0.5, is used, and then the loop stops.
        // Example: with 100 people, ration 3 and 120 grain, level 3 needs 150 and fails. Level 2
        // needs 100 and succeeds, leaving 20 grain, with 2 to 3% starving and satisfaction rising
        // by 1. Level 0 costs nothing, so it is taken whenever higher levels fail and the stock is
        // not negative.
        buf1 = _mainscript.GetPlayerKornkammer (_mainscript.GetOwnerID ());
        for (i = _mainscript.GetPlayerKornZugewiesen (_mainscript.GetOwnerID ()); i >= 0; i--) {
            if (buf1 - buf_bevoelkerung * (i * 0.5f) >= 0) {
                _mainscript.SetPlayerKornkammer (_mainscript.GetOwnerID (), (buf1 - (buf_bevoelkerung * (i * 0.5f))));
                buf_korn_verbraucht = (buf_bevoelkerung * (i * 0.5f));
                // Hungertote
                switch (i) {
                // Hunger deaths exist only for levels 0 to 3. At level 4 and above, buf_hungertod
                // stays 0.
                case 0:
                    buf_hungertod = buf_bevoelkerung * UnityEngine.Random.Range (0.15f, 0.2f);
                    break;
                case 1:
                    buf_hungertod = buf_bevoelkerung * UnityEngine.Random.Range (0.04f, 0.05f);
                    break;
                case 2:
                    buf_hungertod = buf_bevoelkerung * UnityEngine.Random.Range (0.02f, 0.03f);
                    break;
                case 3:
                    buf_hungertod = buf_bevoelkerung * UnityEngine.Random.Range (0.0f, 0.01f);
                    break;
                }

                // The ration level also shifts satisfaction: -40 at level 0, nothing at level 1,
                // then +1, +2, +4 and so on up to +28 at level 10. Levels above 10 change nothing.
                switch (i) {
                case 0:
                    _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), (_mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) - 40));
                    break;
                case 1:
                    _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), _mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) + 0);
                    break;
                case 2:
                    _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), _mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) + 1);
                    break;
                case 3:
                    _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), _mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) + 2);
                    break;
                case 4:
                    _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), _mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) + 4);
                    break;
                case 5:
                    _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), _mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) + 8);
                    break;
                case 6:
                    _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), _mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) + 12);
                    break;
                case 7:
                    _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), _mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) + 16);
                    break;
                case 8:
                    _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), _mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) + 20);
                    break;
                case 9:
                    _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), _mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) + 24);
                    break;
                case 10:
                    _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), _mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) + 28);
                    break;
                }

                // Satisfaction is kept within 0 to 100 before the tax step applies its own change.
                if (_mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) < 0) {
                    _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), 0);
                } 
                if (_mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) > 100) {
                    _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), 100);
                } 
                        
                // Leaving the loop at the first affordable level means only one ration is
                // deducted.
                break;
            }
        }       

        // Zufriedenheitpunkte durch Steuern ausrechnen

        //Steuereinnahme
        _mainscript.SetPlayerGold ((_mainscript.GetOwnerID ()), (int)(_mainscript.GetPlayerGold ((_mainscript.GetOwnerID ())) + buf_steuern));

        // Taxes were credited just above, truncated to an int. The tax level then changes
        // satisfaction: +10 at level 0, 0 at level 1, falling to -40 at level 10; any other level
        // changes nothing. For example, satisfaction 50 at level 5 becomes 40.
        switch (_mainscript.GetPlayerSteuern (_mainscript.GetOwnerID ())) {
        case 0:
            _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), (_mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) + 10));
            break;
        case 1:
            _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), _mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) + 0);
            break;
        case 2:
            _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), (_mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) - 1));
            break;
        case 3:
            _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), (_mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) - 2));
            break;
        case 4:
            _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), (_mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) - 4));
            break;
        case 5:
            _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), (_mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) - 10));
            break;
        case 6:
            _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), (_mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) - 15));
            break;
        case 7:
            _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), (_mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) - 20));
            break;
        case 8:
            _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), (_mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) - 25));
            break;
        case 9:
            _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), (_mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) - 30));
            break;
        case 10:
            _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), (_mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) - 40));
            break;
        }
            
        // Satisfaction is clamped to 0 to 100 again because the tax step can push it outside that
        // range.
        if (_mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) < 0) {
            _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), 0);
        } 
        if (_mainscript.GetPlayerZufriedenheit (_mainscript.GetOwnerID ()) > 100) {
            _mainscript.SetPlayerZufriedenheit (_mainscript.GetOwnerID (), 100);
        } 

        // Landproduzierten Gold einzahlen
        _mainscript.SetPlayerGold ((_mainscript.GetOwnerID ()), (int)(_mainscript.GetPlayerGold ((_mainscript.GetOwnerID ())) + buf_gold));

        // Kornernte ins Reich einzahlen
        _mainscript.SetPlayerKornkammer (_mainscript.GetOwnerID (), (_mainscript.GetPlayerKornkammer (_mainscript.GetOwnerID ()) + buf_korn));

        // Erzernte ins Reich einzahlen
        _mainscript.SetPlayerEisen ((_mainscript.GetOwnerID ()), (int)(_mainscript.GetPlayerEisen ((_mainscript.GetOwnerID ())) + buf_eisen));

        // Soldzahlungen
        _mainscript.SetPlayerGold ((_mainscript.GetOwnerID ()), (int)(_mainscript.GetPlayerGold ((_mainscript.GetOwnerID ())) - buf_sold_soldaten));
        // Pay is deducted last, after taxes, land gold, grain and iron have been credited, so this
        // round's income can cover it. A shortfall leaves gold negative until the floor at the end
        // of the method.
        _mainscript.SetPlayerGold ((_mainscript.GetOwnerID ()), (int)(_mainscript.GetPlayerGold ((_mainscript.GetOwnerID ())) - buf_sold_kanonen));

        // The components are rounded before they are summed, so net growth is a whole number and
        // the one-person loops below stop exactly at zero. Example: 5.4 born, 2.6 immigrated, 3.2
        // died, 1.0 emigrated and 0 starved give 5 + 3 - 3 - 1 - 0 = 4.
        buf_geboren = Mathf.Round (buf_geboren);
        buf_eingewandert = Mathf.Round (buf_eingewandert);
        buf_natuerlicher_tod = Mathf.Round (buf_natuerlicher_tod);
        buf_ausgewandert = Mathf.Round (buf_ausgewandert);
        buf_hungertod = Mathf.Round (buf_hungertod);

        buf_wachstum = buf_wachstum + buf_geboren;
        buf_wachstum = buf_wachstum + buf_eingewandert;
        buf_wachstum = buf_wachstum - buf_natuerlicher_tod;
        buf_wachstum = buf_wachstum - buf_ausgewandert;
        buf_wachstum = buf_wachstum - buf_hungertod;

        //Verrechnen des Wachstums

        // bei negativem Wachstum
        if (buf_wachstum < 0) {
            // Losses are removed one person at a time from owned regions chosen at random.
            // Random.Range(0, 100) with int arguments excludes 100, so only a roll of 99 passes,
            // about 1% per region per sweep. The while loop repeats the sweep until the deficit is
            // used up. A region at 1 person is never emptied: the removal is undone and booked as
            // a birth, so the recount below still adds up.
            while (buf_wachstum < 0) {
                for (i = 1; i <= 80; i += 1) {
                    if (_mainscript.GetRegionOwner (i) == _mainscript.GetOwnerID ()) {
                        if (UnityEngine.Random.Range (0, 100) > 98) {
                            // This check stops a sweep in progress from taking more people once
                            // the deficit has reached zero.
                            if (buf_wachstum >= 0) {
                                continue;
                            }
                            buf_wachstum = buf_wachstum + 1;
                            _mainscript.SetRegionBevoelkerung (i, (_mainscript.GetRegionBevoelkerung (i) - 1));
                            if (_mainscript.GetRegionBevoelkerung (i) < 1) {
                                _mainscript.SetRegionBevoelkerung (i, (_mainscript.GetRegionBevoelkerung (i) + 1));
                                buf_geboren = buf_geboren + 1;
                            }
                        }
                    }
                }
            }
        }
            

            
        // bei positivem Wachstum, wenn eine Region es aufnehmen kann
        if (buf_wachstum > 0 && f_CheckAlive () == 1) {
            // Growth is placed only when f_CheckAlive returns 1, using the same random
            // one-person-per-hit placement. When a region would exceed GetRegionBevoelkerungMax,
            // the person is taken back out and booked as a natural death, so surplus growth is
            // dropped rather than stored.
            while (buf_wachstum > 0) {
                for (i = 1; i <= 80; i += 1) {
                    if (_mainscript.GetRegionOwner (i) == _mainscript.GetOwnerID ()) {
                        if (UnityEngine.Random.Range (0, 100) > 98) {
                            if (buf_wachstum <= 0) {
                                continue;
                            }
                            buf_wachstum = buf_wachstum - 1;
                            _mainscript.SetRegionBevoelkerung (i, (_mainscript.GetRegionBevoelkerung (i) + 1));
                            if (_mainscript.GetRegionBevoelkerung (i) > _mainscript.GetRegionBevoelkerungMax (i)) {
                                _mainscript.SetRegionBevoelkerung (i, (_mainscript.GetRegionBevoelkerung (i) - 1));
                                buf_natuerlicher_tod = buf_natuerlicher_tod + 1;
                            }
                        }
                    }
                }
            }
        }

        // Net growth is recomputed from the adjusted components, so the reported figure includes
        // the births and deaths booked while people were placed or removed above.
        buf_wachstum = 0;
        buf_wachstum = buf_wachstum + buf_geboren;
        buf_wachstum = buf_wachstum + buf_eingewandert;
        buf_wachstum = buf_wachstum - buf_natuerlicher_tod;
        buf_wachstum = buf_wachstum - buf_ausgewandert;
        buf_wachstum = buf_wachstum - buf_hungertod;

        // pfuefen auf negativen Goldschatz 
        if (_mainscript.GetPlayerGold(_mainscript.GetOwnerID()) < 0) {
            // Gold, grain and iron are floored at zero only here, so any step above may take them
            // negative in between.
            _mainscript.SetPlayerGold (_mainscript.GetOwnerID (), 0);
        }

        // prüfen auf negative Kornkammer
        if(_mainscript.GetPlayerKornkammer(_mainscript.GetOwnerID()) >= 0) {
            // es ist noch Korn übrig
        } else { 
            // das Korn ist alle
            _mainscript.SetPlayerKornkammer (_mainscript.GetOwnerID (), 0);
        }

        // pfuefen auf negativen Erzvorrat 
        if(_mainscript.GetPlayerEisen(_mainscript.GetOwnerID()) < 0) {
            _mainscript.SetPlayerEisen(_mainscript.GetOwnerID(),0);
        } 

    }

    
    /// <summary>
    /// Round start screen for the current owner. It shows the owner's rank and name, the text for
    /// the event code in buf_zufall and the owner's coat of arms, then waits for the OK button.
    /// </summary>
    public virtual void f_RenderRundenstartScreenPlayer() {
	
		_renderRegion.RenderSprite (256, 60, gfxMenue512.width, gfxMenue512.height, gfxMenue512, 102, col_standard);
        GUI.Label (new Rect (300, 150, 420, 25), _mainscript.GetText (95), "Box");
        GUI.Label (new Rect (320, 300, 380, 25), _mainscript.GetText (73), "box");

        // User Rang
        GUI.contentColor = Color.black;
        GUI.color = Color.black;
        // The width is measured with myStyle so the "rank name" line can be centred on x = 512; a
        // 200 px string starts at 412.
        Vector2 size = myStyle.CalcSize(new GUIContent(_mainscript.GetPlayerRang(_mainscript.GetOwnerID()) + " " + _mainscript.GetPlayerName(_mainscript.GetOwnerID())));
        GUI.Label (new Rect (512 - size.x / 2, 180, 420, 25), _mainscript.GetPlayerRang(_mainscript.GetOwnerID()) + " " + _mainscript.GetPlayerName(_mainscript.GetOwnerID()));

        // The event code maps to text ID 74 + code, so code 0 shows text 74 and code 19 shows text
        // 93. A value outside 0 to 20 draws no event text.
        switch (buf_zufall) {
            case 0: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (74)); break; // nichts Besonderes
            case 1: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (75)); break; // Epedemie
            case 2: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (76)); break; // Rauber haben den Staatsschatz geplundert
            case 3: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (77)); break; // Ungeziefer frisst die Kornkammer teilweise leer
            case 4: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (78)); break; // Heiratsantrag...
            case 5: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (79)); break; // Neues Kind geboren
            case 6: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (80)); break; // Jemand schenkt dir Gold
            case 7: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (81)); break; // Eines der Kinder ist gestorben
            case 8: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (82)); break; // Erze in Felsen gefunden (Haus der Erze...)
            case 9: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (83)); break; // Bergwerk
            case 10: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (84)); break; // Ernte ist besonders gut gelungen
            case 11: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (85)); break; // Handelsweg
            case 12: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (86)); break; // gute staatl Entscheidung
            case 13: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (87)); break; // schlechte staatl Entscheidung
            case 14: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (88)); break; // Stahlwerke gebaut
            case 15: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (89)); break; // Leute stroemen in die Staedte
            case 16: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (90)); break; // Einhorn erscheint in einem Zauberwald...
            case 17: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (91)); break; // Sauerstoffarme Eisenqualle...
            case 18: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (92)); break; // Technische Fortschritte fuecherfern
            case 19: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (93)); break; // LNG-Kaserne erforscht
            case 20: GUI.Label (new Rect (330, 340, 360, 250), _mainscript.GetText (94)); break; // neuestes Baby
        }//select

        // The colours are reset to white so the GUI drawing that follows is no longer tinted
        // black.
        GUI.contentColor = Color.white;
        GUI.color = Color.white;

        // Coats of arms exist only for owner IDs 1 to 4, so any other ID shows none.
        switch (_mainscript.GetOwnerID ()) {
        case 1:
            _renderRegion.RenderSprite (450, 180, gfx_wappen_1.width, gfx_wappen_1.height, gfx_wappen_1, 112, col_standard);
            break;
        case 2:
            _renderRegion.RenderSprite (450, 180, gfx_wappen_2.width, gfx_wappen_2.height, gfx_wappen_2, 112, col_standard);
            break;
        case 3:
            _renderRegion.RenderSprite (450, 180, gfx_wappen_3.width, gfx_wappen_3.height, gfx_wappen_3, 112, col_standard);
            break;
        case 4:
            _renderRegion.RenderSprite (450, 180, gfx_wappen_4.width, gfx_wappen_4.height, gfx_wappen_4, 112, col_standard);
            break;
        }    

        // The screen is left by setting aktivScreen to 3. This method does not reset buf_zufall,
        // so showing the screen again repeats the same event until f_Calc_Ressources or
        // SetBufZufall changes it.
        if (f_Button (680, 420, b_ok, b_ok_down, 151) > 0) {
            aktivScreen = 3;
            _sound.PlaySound (1, 1.0f);
        }
    }
}//Class
