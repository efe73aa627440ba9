/*
 * Shows a battle dialog for one region at a time, during a sweep over regions 1 to 80 driven by
 * the field akt_KampfRegion, which is 0 when no sweep is running. For the region it checks whether
 * any of players 1 to 4 has soldiers or cannons there without owning it. If so, it draws a
 * pre-battle screen with the region's totals and each present player's forces, and its OK button
 * calls f_BerechneKampf and sets kampfScreen to show the result screen. Regions without such a
 * conflict are passed on without a dialog by recursing to the next index, and the result screen's
 * OK button advances akt_KampfRegion and resets kampfScreen and PlayFanfare for the next region.
 */
using UnityEngine;

public partial class updateGUI : MonoBehaviour
{
    /// <summary>
    /// Uses immediate-mode GUI calls, so each call redraws the current screen and reacts to a click
    /// on its OK button. The argument i is the region drawn, while stepping is done on the field
    /// akt_KampfRegion, whose new value the recursive call passes as i.
    /// </summary>
    public virtual void f_ZeigeKampf(int i)
    {
        int kampf;
        // A value of 0 means no sweep is active, and the wrap past 80 further down sets it back to
        // 0, so after the last region every call returns here without drawing.
        if(akt_KampfRegion <= 0)
        {
            return;
        }
        if(kampfScreen == 0)
        {
            // kampf becomes 1 when at least one of the four players has any unit in region i but
            // is not its owner. A region owned by player 2 holding only player 2's units stays 0,
            // while units of any player in a region with owner 0 always count.
            kampf = 0;
            if(_mainscript.GetRegionSoldatenPlayer1(i) > 0 || _mainscript.GetRegionKanonenPlayer1(i) > 0)
            {
                if(_mainscript.GetRegionOwner(i) != 1)
                {
                    kampf = 1;
                }
            }
            if(_mainscript.GetRegionSoldatenPlayer2(i) > 0 || _mainscript.GetRegionKanonenPlayer2(i) > 0)
            {
                if(_mainscript.GetRegionOwner(i) != 2)
                {
                    kampf = 1;
                }
            }
            if(_mainscript.GetRegionSoldatenPlayer3(i) > 0 || _mainscript.GetRegionKanonenPlayer3(i) > 0)
            {
                if(_mainscript.GetRegionOwner(i) != 3)
                {
                    kampf = 1;
                }
            }
            if(_mainscript.GetRegionSoldatenPlayer4(i) > 0 || _mainscript.GetRegionKanonenPlayer4(i) > 0)
            {
                if(_mainscript.GetRegionOwner(i) != 4)
                {
                    kampf = 1;
                }
            }
            if(kampf == 1)
            {
                // PlayFanfare keeps sound 3 from replaying on every GUI pass while the same
                // pre-battle screen stays open; it is cleared only by the result screen's OK
                // button.
                if(PlayFanfare == 0)
                {
                    _sound.PlaySound(3, 1.0f);
                    PlayFanfare = 1;
                }
                int kampfX = 256;
                int kampfY = 60;
                _mainscript.SetActiveRegionSimple(i);
                _renderRegion.RenderSprite(kampfX, kampfY, gfxMenue512.width, gfxMenue512.height, gfxMenue512, 102, col_standard);
                GUIStyle box = "Box";
                GUI.Label(new Rect(300, 150, 420, 25), _mainscript.GetText(26) + " " + _renderRegion.GetRegionName(i), box);
                GUI.contentColor = Color.white;
                GUI.Label(new Rect(320, 200, 380, 25), _mainscript.GetText(27), box);
                GUI.Label(new Rect(320, 300, 380, 25), _mainscript.GetText(28), box);
                GUI.contentColor = Color.black;
                // Scrolls the map by the region's position plus a fixed offset, for example a
                // region at X 700 gives a scroll X of -700 + 512 = -188, and Y is handled the same
                // way with 300.
                _mainscript.SetMapScrollX(0 - _renderRegion.GetRegionX(i) + 512);
                _mainscript.SetMapScrollY(0 - _renderRegion.GetRegionY(i) + 300);
                // The owner's name is drawn in the owner's color; when the owner is 0 the region
                // name is then drawn into the same rectangle.
                GUI.contentColor = _renderRegion.GetPlayerColor(_mainscript.GetRegionOwner(i));
                GUI.Label(new Rect(330, 230, 480, 25), _mainscript.GetPlayerName(_mainscript.GetRegionOwner(i)));
                GUI.contentColor = Color.black;
                if(_mainscript.GetRegionOwner(i) == 0)
                {
                    GUI.Label(new Rect(330, 230, 480, 25), _renderRegion.GetRegionName(i));
                }
                // These are the region totals from GetRegionSoldaten and GetRegionKanonen, while
                // the rows below use the per-player getters.
                GUI.Label(new Rect(560, 230, 100, 70), _mainscript.GetRegionSoldaten(i).ToString());
                GUI.Label(new Rect(660, 230, 100, 70), _mainscript.GetRegionKanonen(i).ToString());
                _renderRegion.RenderSprite(535, 225, _renderRegion.GetIconSoldat().width, _renderRegion.GetIconSoldat().height, _renderRegion.GetIconSoldat(), 103, col_standard);
                _renderRegion.RenderSprite(625, 225, _renderRegion.GetIconKanone().width, _renderRegion.GetIconKanone().height, _renderRegion.GetIconKanone(), 103, col_standard);
                // stadtmauer is set when any of slots 1 to 5 holds the value 6, and then a "+"
                // line with text 5 is added under the totals.
                int stadtmauer = 0;
                if(_mainscript.GetRegionSlot(i, 1) == 6)
                {
                    stadtmauer = 1;
                }
                if(_mainscript.GetRegionSlot(i, 2) == 6)
                {
                    stadtmauer = 1;
                }
                if(_mainscript.GetRegionSlot(i, 3) == 6)
                {
                    stadtmauer = 1;
                }
                if(_mainscript.GetRegionSlot(i, 4) == 6)
                {
                    stadtmauer = 1;
                }
                if(_mainscript.GetRegionSlot(i, 5) == 6)
                {
                    stadtmauer = 1;
                }
                if(stadtmauer == 1)
                {
                    GUI.Label(new Rect(545, 255, 200, 70), "+" + _mainscript.GetText(5));
                }
                // zeile counts only the players listed so far, so rows stack without gaps: if only
                // players 2 and 4 are present, player 2's row is at Y 330 and player 4's at Y 357,
                // with their icons 5 pixels higher at 325 and 352.
                int zeile = 0;
                if(_mainscript.GetRegionSoldatenPlayer1(i) > 0 || _mainscript.GetRegionKanonenPlayer1(i) > 0)
                {
                    GUI.contentColor = _renderRegion.GetPlayerColor(1);
                    GUI.Label(new Rect(330, 330 + zeile * 27, 480, 25), _mainscript.GetPlayerName(1));
                    GUI.contentColor = Color.black;
                    GUI.Label(new Rect(560, 330 + zeile * 27, 100, 70), _mainscript.GetRegionSoldatenPlayer1(i).ToString());
                    GUI.Label(new Rect(660, 330 + zeile * 27, 100, 70), _mainscript.GetRegionKanonenPlayer1(i).ToString());
                    _renderRegion.RenderSprite(535, 325 + zeile * 27, _renderRegion.GetIconSoldat().width, _renderRegion.GetIconSoldat().height, _renderRegion.GetIconSoldat(), 103, col_standard);
                    _renderRegion.RenderSprite(625, 325 + zeile * 27, _renderRegion.GetIconKanone().width, _renderRegion.GetIconKanone().height, _renderRegion.GetIconKanone(), 103, col_standard);
                    zeile++;
                }
                if(_mainscript.GetRegionSoldatenPlayer2(i) > 0 || _mainscript.GetRegionKanonenPlayer2(i) > 0)
                {
                    GUI.contentColor = _renderRegion.GetPlayerColor(2);
                    GUI.Label(new Rect(330, 330 + zeile * 27, 480, 25), _mainscript.GetPlayerName(2));
                    GUI.contentColor = Color.black;
                    GUI.Label(new Rect(560, 330 + zeile * 27, 100, 70), _mainscript.GetRegionSoldatenPlayer2(i).ToString());
                    GUI.Label(new Rect(660, 330 + zeile * 27, 100, 70), _mainscript.GetRegionKanonenPlayer2(i).ToString());
                    _renderRegion.RenderSprite(535, 325 + zeile * 27, _renderRegion.GetIconSoldat().width, _renderRegion.GetIconSoldat().height, _renderRegion.GetIconSoldat(), 103, col_standard);
                    _renderRegion.RenderSprite(625, 325 + zeile * 27, _renderRegion.GetIconKanone().width, _renderRegion.GetIconKanone().height, _renderRegion.GetIconKanone(), 103, col_standard);
                    zeile++;
                }
                if(_mainscript.GetRegionSoldatenPlayer3(i) > 0 || _mainscript.GetRegionKanonenPlayer3(i) > 0)
                {
                    GUI.contentColor = _renderRegion.GetPlayerColor(3);
                    GUI.Label(new Rect(330, 330 + zeile * 27, 480, 25), _mainscript.GetPlayerName(3));
                    GUI.contentColor = Color.black;
                    GUI.Label(new Rect(560, 330 + zeile * 27, 100, 70), _mainscript.GetRegionSoldatenPlayer3(i).ToString());
                    GUI.Label(new Rect(660, 330 + zeile * 27, 100, 70), _mainscript.GetRegionKanonenPlayer3(i).ToString());
                    _renderRegion.RenderSprite(535, 325 + zeile * 27, _renderRegion.GetIconSoldat().width, _renderRegion.GetIconSoldat().height, _renderRegion.GetIconSoldat(), 103, col_standard);
                    _renderRegion.RenderSprite(625, 325 + zeile * 27, _renderRegion.GetIconKanone().width, _renderRegion.GetIconKanone().height, _renderRegion.GetIconKanone(), 103, col_standard);
                    zeile++;
                }
                if(_mainscript.GetRegionSoldatenPlayer4(i) > 0 || _mainscript.GetRegionKanonenPlayer4(i) > 0)
                {
                    GUI.contentColor = _renderRegion.GetPlayerColor(4);
                    GUI.Label(new Rect(330, 330 + zeile * 27, 480, 25), _mainscript.GetPlayerName(4));
                    GUI.contentColor = Color.black;
                    GUI.Label(new Rect(560, 330 + zeile * 27, 100, 70), _mainscript.GetRegionSoldatenPlayer4(i).ToString());
                    GUI.Label(new Rect(660, 330 + zeile * 27, 100, 70), _mainscript.GetRegionKanonenPlayer4(i).ToString());
                    _renderRegion.RenderSprite(535, 325 + zeile * 27, _renderRegion.GetIconSoldat().width, _renderRegion.GetIconSoldat().height, _renderRegion.GetIconSoldat(), 103, col_standard);
                    _renderRegion.RenderSprite(625, 325 + zeile * 27, _renderRegion.GetIconKanone().width, _renderRegion.GetIconKanone().height, _renderRegion.GetIconKanone(), 103, col_standard);
                    zeile++;
                }
                GUI.contentColor = Color.white;
                // f_BerechneKampf runs only on the click, and kampfScreen 1 makes later calls draw
                // the result branch instead of this screen.
                if(f_Button(680, 420, b_ok, b_ok_down, 103) > 0)
                {
                    f_BerechneKampf(i);
                    kampfScreen = 1;
                    _sound.PlaySound(2, 1.0f);
                }
            }
            else
            {
                // With no conflict, f_BerechneKampf is still called for the region when its owner
                // is above 0, but no dialog is shown.
                if(_mainscript.GetRegionOwner(i) > 0)
                {
                    f_BerechneKampf(i);
                }
                // Moving past 80 ends the sweep by setting 0; otherwise the recursion goes
                // straight to the next region in the same call, so a run of regions without
                // conflict is passed over at once, at most 80 levels deep.
                akt_KampfRegion++;
                if(akt_KampfRegion > 80)
                {
                    akt_KampfRegion = 0;
                }
                else
                {
                    f_ZeigeKampf(akt_KampfRegion);
                }
            }
        }
        else
        {
            // Result screen, shown after the OK click ran f_BerechneKampf; it reads the owner and
            // the region totals again rather than keeping the values from the pre-battle screen.
            int kampfX = 256;
            int kampfY = 60;
            int owner;
            _renderRegion.RenderSprite(kampfX, kampfY, gfxMenue512.width, gfxMenue512.height, gfxMenue512, 102, col_standard);
            GUI.Label(new Rect(300, 150, 420, 25), _mainscript.GetText(26) + " " + _renderRegion.GetRegionName(i), GUI.skin.GetStyle("Box"));
            GUI.Label(new Rect(320, 300, 380, 25), _mainscript.GetText(30), GUI.skin.GetStyle("Box"));
            GUI.Label(new Rect(320, 200, 380, 75), _mainscript.GetText(29), GUI.skin.GetStyle("Box"));
            GUI.contentColor = Color.black;
            GUI.contentColor = _renderRegion.GetPlayerColor(_mainscript.GetRegionOwner(i));
            GUI.Label(new Rect(330, 330, 480, 25), _mainscript.GetPlayerName(_mainscript.GetRegionOwner(i)));
            GUI.contentColor = Color.black;
            if(_mainscript.GetRegionOwner(i) == 0)
            {
                GUI.Label(new Rect(330, 330, 480, 25), _renderRegion.GetRegionName(i));
            }
            GUI.Label(new Rect(560, 330, 100, 70), _mainscript.GetRegionSoldaten(i).ToString());
            GUI.Label(new Rect(660, 330, 100, 70), _mainscript.GetRegionKanonen(i).ToString());
            _renderRegion.RenderSprite(535, 325, _renderRegion.GetIconSoldat().width, _renderRegion.GetIconSoldat().height, _renderRegion.GetIconSoldat(), 103, col_standard);
            _renderRegion.RenderSprite(625, 325, _renderRegion.GetIconKanone().width, _renderRegion.GetIconKanone().height, _renderRegion.GetIconKanone(), 103, col_standard);
            // Only owners 1 to 4 get a coat of arms sprite at 450,360; any other owner value, such
            // as 0, draws none.
            owner = _mainscript.GetRegionOwner(i);
            if(owner == 1)
            {
                _renderRegion.RenderSprite(450, 360, gfx_wappen_1.width, gfx_wappen_1.height, gfx_wappen_1, 112, col_standard);
            }
            else if(owner == 2)
            {
                _renderRegion.RenderSprite(450, 360, gfx_wappen_2.width, gfx_wappen_2.height, gfx_wappen_2, 112, col_standard);
            }
            else if(owner == 3)
            {
                _renderRegion.RenderSprite(450, 360, gfx_wappen_3.width, gfx_wappen_3.height, gfx_wappen_3, 112, col_standard);
            }
            else if(owner == 4)
            {
                _renderRegion.RenderSprite(450, 360, gfx_wappen_4.width, gfx_wappen_4.height, gfx_wappen_4, 112, col_standard);
            }
            GUI.contentColor = Color.white;
            // Unlike the no-conflict branch this does not recurse, so the next region is drawn on
            // a later call. kampfScreen goes back to 0 and PlayFanfare is cleared, so the next
            // battle plays sound 3 again.
            if(f_Button(680, 420, b_ok, b_ok_down, 103) > 0)
            {
                akt_KampfRegion++;
                if(akt_KampfRegion > 80)
                {
                    akt_KampfRegion = 0;
                }
                kampfScreen = 0;
                PlayFanfare = 0;
            }
        }
    }
}
