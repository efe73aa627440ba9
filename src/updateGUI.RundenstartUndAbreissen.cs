/*
 * Draws three modal panels with Unity's immediate-mode GUI, redrawing everything on each GUI pass:
 * a population report and a resource report for the owner at the start of a round, and a panel
 * that clears one building slot of the active region. The two report panels read their figures
 * from the buf_ fields and from _mainscript. A positive f_Button result counts as a click. On a
 * click each panel plays sound 1 and moves aktivScreen on: the population report's OK goes to 9,
 * the resource report's OK and both buttons of the slot panel go to 0. GUI.color and
 * GUI.contentColor are global state, so the panels set them back to white before the buttons or at
 * the end.
 */
using UnityEngine;

public partial class updateGUI : MonoBehaviour
{
    /// <summary>
    /// Redrawn on every GUI pass until OK is clicked, so every figure is re-read from the buf_
    /// fields and _mainscript each time.
    /// </summary>
    public virtual void f_RenderRundenstartScreen()
    {
        // In round 1 the panel is skipped. aktivScreen goes to 0 before anything is drawn, so the
        // next pass shows screen 0 instead.
        if (_mainscript.GetRunde() == 1)
        {
            aktivScreen = 0;
            return;
        }
        _renderRegion.RenderSprite(256, 60, gfxMenue512.width, gfxMenue512.height, gfxMenue512, 102, col_standard);
        GUI.Label(new Rect(300, 150, 420, 25), _mainscript.GetPlayerName(_mainscript.GetOwnerID()), "Box");

        GUI.Label(new Rect(320, 200, 380, 25), _mainscript.GetText(52), "box");
        // Captions at x 380 are drawn black. Their values follow at x 615 on the same y rows,
        // coloured by whether the row adds or subtracts.
        GUI.contentColor = Color.black;
        GUI.color = Color.black;
        GUI.Label(new Rect(380, 235, 400, 70), _mainscript.GetText(33));
        GUI.Label(new Rect(380, 260, 400, 70), _mainscript.GetText(34));
        GUI.Label(new Rect(380, 285, 400, 70), _mainscript.GetText(35));
        GUI.Label(new Rect(380, 310, 400, 70), _mainscript.GetText(36));
        GUI.Label(new Rect(380, 335, 400, 70), _mainscript.GetText(37));
        GUI.Label(new Rect(380, 360, 400, 70), _mainscript.GetText(32));
        GUI.Label(new Rect(380, 390, 400, 70), _mainscript.GetText(53));
        GUI.color = Color.red;
        GUI.contentColor = Color.red;
        // Loss rows get a "-" prefix and red, gain rows a "+" and green. The sign comes from the
        // prefix here, not from the stored value.
        GUI.Label(new Rect(615, 235, 400, 70), "-" + buf_natuerlicher_tod.ToString());
        GUI.color = col_green;
        GUI.contentColor = col_green;
        GUI.Label(new Rect(615, 260, 400, 70), "+" + buf_geboren.ToString());
        GUI.color = Color.red;
        GUI.contentColor = Color.red;
        GUI.Label(new Rect(615, 285, 400, 70), "-" + buf_ausgewandert.ToString());
        GUI.color = col_green;
        GUI.contentColor = col_green;
        GUI.Label(new Rect(615, 310, 400, 70), "+" + buf_eingewandert.ToString());
        GUI.color = Color.red;
        GUI.contentColor = Color.red;
        GUI.Label(new Rect(615, 335, 400, 70), "-" + buf_hungertod.ToString());
        // Growth is the one figure whose sign comes from its value. Zero and above get "+" and
        // green, so 3 shows "+3". A negative value such as -4 already carries its minus from
        // ToString and shows red as "-4".
        if (buf_wachstum > -1)
        {
            GUI.color = col_green;
            GUI.contentColor = col_green;
            GUI.Label(new Rect(615, 360, 400, 70), "+" + buf_wachstum.ToString());
        }
        else
        {
            GUI.color = Color.red;
            GUI.contentColor = Color.red;
            GUI.Label(new Rect(615, 360, 400, 70), buf_wachstum.ToString());
        }

        // One icon per figure row at x 585. Each icon sits 5 pixels above its label (230 against
        // 235, both stepping by 25).
        _renderRegion.RenderSprite(585, 230, icon_bevoelkerung.width, icon_bevoelkerung.height, icon_bevoelkerung, 103, col_standard);
        _renderRegion.RenderSprite(585, 255, icon_bevoelkerung.width, icon_bevoelkerung.height, icon_bevoelkerung, 103, col_standard);
        _renderRegion.RenderSprite(585, 280, icon_bevoelkerung.width, icon_bevoelkerung.height, icon_bevoelkerung, 103, col_standard);
        _renderRegion.RenderSprite(585, 305, icon_bevoelkerung.width, icon_bevoelkerung.height, icon_bevoelkerung, 103, col_standard);
        _renderRegion.RenderSprite(585, 330, icon_bevoelkerung.width, icon_bevoelkerung.height, icon_bevoelkerung, 103, col_standard);
        _renderRegion.RenderSprite(585, 355, icon_bevoelkerung.width, icon_bevoelkerung.height, icon_bevoelkerung, 103, col_standard);
        GUI.contentColor = Color.black;
        GUI.color = Color.black;
        // Satisfaction text is chosen in bands of 20: below 20 gives text 47, 20..39 gives 48,
        // 40..59 gives 49, 60..79 gives 50, and 80 and above gives 51. For example, 65 selects
        // text 50. The five bands cover every int, so the start value from text 46 is always
        // replaced.
        string zufriedenheitText = _mainscript.GetText(46);
        int zufriedenheit = _mainscript.GetPlayerZufriedenheit(_mainscript.GetOwnerID());
        if (zufriedenheit < 20)
            zufriedenheitText = _mainscript.GetText(47);
        if (zufriedenheit >= 20 && zufriedenheit < 40)
            zufriedenheitText = _mainscript.GetText(48);
        if (zufriedenheit >= 40 && zufriedenheit < 60)
            zufriedenheitText = _mainscript.GetText(49);
        if (zufriedenheit >= 60 && zufriedenheit < 80)
            zufriedenheitText = _mainscript.GetText(50);
        if (zufriedenheit >= 80)
            zufriedenheitText = _mainscript.GetText(51);
        GUI.Label(new Rect(590, 390, 400, 70), zufriedenheitText);
        // Colours go back to white before the button, so the OK button and later drawing in this
        // pass are not tinted black.
        GUI.contentColor = Color.white;
        GUI.color = Color.white;
        // A result of zero or less means no click, and the panel stays open for the next pass. A
        // click switches to aktivScreen 9.
        if (f_Button(680, 420, b_ok, b_ok_down, 151) <= 0)
            return;
        aktivScreen = 9;
        _sound.PlaySound(1, 1f);
    }

    public virtual void f_RenderRundenstartScreenRessourcen()
    {
        // Same round-1 skip as the population panel: aktivScreen becomes 0 and nothing is drawn.
        if (_mainscript.GetRunde() == 1)
        {
            aktivScreen = 0;
            return;
        }
        _renderRegion.RenderSprite(256, 60, gfxMenue512.width, gfxMenue512.height, gfxMenue512, 102, col_standard);
        GUI.Label(new Rect(300, 150, 420, 25), _mainscript.GetPlayerName(_mainscript.GetOwnerID()), "Box");

        GUI.Label(new Rect(320, 200, 380, 25), _mainscript.GetText(54), "box");
        GUI.contentColor = Color.black;
        GUI.color = Color.black;
        // Captions are listed by y position, and their text ids are not in numeric order (40 comes
        // before 39). Pair each caption with its value line by y when editing rows.
        GUI.Label(new Rect(380, 235, 400, 70), _mainscript.GetText(38));
        GUI.Label(new Rect(380, 260, 400, 70), _mainscript.GetText(40));
        GUI.Label(new Rect(380, 285, 400, 70), _mainscript.GetText(39));
        GUI.Label(new Rect(380, 310, 400, 70), _mainscript.GetText(41));
        GUI.Label(new Rect(380, 335, 400, 70), _mainscript.GetText(42));
        GUI.Label(new Rect(380, 360, 400, 70), _mainscript.GetText(43));
        GUI.Label(new Rect(380, 385, 400, 70), _mainscript.GetText(44));
        GUI.Label(new Rect(380, 410, 400, 70), _mainscript.GetText(45));
        GUI.color = col_green;
        GUI.contentColor = col_green;
        // Four income rows at y 235 to 310, each with a "+" prefix and green.
        GUI.Label(new Rect(615, 235, 400, 70), "+" + buf_korn.ToString());
        GUI.color = col_green;
        GUI.contentColor = col_green;
        GUI.Label(new Rect(615, 260, 400, 70), "+" + buf_gold.ToString());
        GUI.color = col_green;
        GUI.contentColor = col_green;
        GUI.Label(new Rect(615, 285, 400, 70), "+" + buf_eisen.ToString());
        GUI.color = col_green;
        GUI.contentColor = col_green;
        GUI.Label(new Rect(615, 310, 400, 70), "+" + buf_steuern.ToString());
        GUI.color = Color.red;
        GUI.contentColor = Color.red;
        // The three cost rows use buf_korn_verbraucht, buf_sold_soldaten and buf_sold_kanonen with
        // a "-" prefix and red.
        GUI.Label(new Rect(615, 335, 400, 70), "-" + buf_korn_verbraucht.ToString());
        GUI.color = Color.red;
        GUI.contentColor = Color.red;
        GUI.Label(new Rect(615, 360, 400, 70), "-" + buf_sold_soldaten.ToString());
        GUI.color = Color.red;
        GUI.contentColor = Color.red;
        GUI.Label(new Rect(615, 385, 400, 70), "-" + buf_sold_kanonen.ToString());
        // The balance is the owner's gold now minus buf_gold_vorher, not a sum of the rows above.
        // For example, 150 now against 120 before shows a green "+30"; 100 now shows a red "-20".
        float bilanz = _mainscript.GetPlayerGold(_mainscript.GetOwnerID()) - buf_gold_vorher;
        if (bilanz > -1)
        {
            GUI.color = col_green;
            GUI.contentColor = col_green;
            GUI.Label(new Rect(615, 410, 400, 70), "+" + bilanz.ToString());
        }
        else
        {
            GUI.color = Color.red;
            GUI.contentColor = Color.red;
            GUI.Label(new Rect(615, 410, 400, 70), bilanz.ToString());
        }

        // Icons at x 585 step by 25 like the rows. The gold icon is reused for the rows at 255,
        // 305, 355, 380 and 405.
        _renderRegion.RenderSprite(585, 230, icon_korn.width, icon_korn.height, icon_korn, 103, col_standard);
        _renderRegion.RenderSprite(585, 255, icon_gold.width, icon_gold.height, icon_gold, 103, col_standard);
        _renderRegion.RenderSprite(585, 280, icon_eisen.width, icon_eisen.height, icon_eisen, 103, col_standard);
        _renderRegion.RenderSprite(585, 305, icon_gold.width, icon_gold.height, icon_gold, 103, col_standard);
        _renderRegion.RenderSprite(585, 330, icon_korn.width, icon_korn.height, icon_korn, 103, col_standard);
        _renderRegion.RenderSprite(585, 355, icon_gold.width, icon_gold.height, icon_gold, 103, col_standard);
        _renderRegion.RenderSprite(585, 380, icon_gold.width, icon_gold.height, icon_gold, 103, col_standard);
        _renderRegion.RenderSprite(585, 405, icon_gold.width, icon_gold.height, icon_gold, 103, col_standard);
        GUI.contentColor = Color.white;
        GUI.color = Color.white;
        // OK here returns to aktivScreen 0 instead of moving on to another screen number.
        if (f_Button(680, 420, b_ok, b_ok_down, 151) <= 0)
            return;
        aktivScreen = 0;
        _sound.PlaySound(1, 1f);
    }

    public virtual void f_RenderAbreissenScreen()
    {
        // There is no round guard here; the panel stays until OK or cancel is clicked.
        _renderRegion.RenderSprite(256, 60, gfxMenue512.width, gfxMenue512.height, gfxMenue512, 102, col_standard);
        GUI.contentColor = Color.white;
        GUI.color = Color.white;
        GUI.Label(new Rect(300, 150, 420, 25), _mainscript.GetText(6), "Box");
        GUI.Label(new Rect(476, 226, guiSlot.width, guiSlot.height), guiSlot, "none");
        // The selection marker x is 336 + 90 × (aktivSlot − 1), so slot 3 draws at 516, with y
        // fixed at 682. An aktivSlot outside 1..5 draws no marker.
        switch (aktivSlot)
        {
            case 1:
                _renderRegion.RenderSprite(336, 682, slot_select.width, slot_select.height, slot_select, 103, col_standard);
                break;
            case 2:
                _renderRegion.RenderSprite(426, 682, slot_select.width, slot_select.height, slot_select, 103, col_standard);
                break;
            case 3:
                _renderRegion.RenderSprite(516, 682, slot_select.width, slot_select.height, slot_select, 103, col_standard);
                break;
            case 4:
                _renderRegion.RenderSprite(606, 682, slot_select.width, slot_select.height, slot_select, 103, col_standard);
                break;
            case 5:
                _renderRegion.RenderSprite(696, 682, slot_select.width, slot_select.height, slot_select, 103, col_standard);
                break;
        }

        // The value stored in the active region's selected slot picks the info box. Values 1–3
        // show text 9, a figure from GetKorn, GetGold or GetEisen and a matching icon. Values 4–6
        // show only a text and a picture. 0 or any other value draws no box.
        switch (_mainscript.GetRegionSlot(_mainscript.GetActiveRegion(), aktivSlot))
        {
            case 1:
                GUI.Label(new Rect(330, 200, 360, 170), _mainscript.GetText(0), "box");
                GUI.Label(new Rect(340, 340, 400, 70), _mainscript.GetText(9));
                GUI.Label(new Rect(470, 340, 400, 70), _mainscript.GetKorn().ToString());
                GUI.Label(new Rect(480, 230, gfxKornfeld.width, gfxKornfeld.height), gfxKornfeld, "none");
                GUI.Label(new Rect(435, 335, icon_korn.width, icon_korn.height), icon_korn, "none");
                break;
            case 2:
                GUI.Label(new Rect(330, 200, 360, 170), _mainscript.GetText(1), "box");
                GUI.Label(new Rect(340, 340, 400, 70), _mainscript.GetText(9));
                GUI.Label(new Rect(470, 340, 400, 70), _mainscript.GetGold().ToString());
                GUI.Label(new Rect(480, 230, gfxMarktplatz.width, gfxMarktplatz.height), gfxMarktplatz, "none");
                GUI.Label(new Rect(435, 335, icon_gold.width, icon_gold.height), icon_gold, "none");
                break;
            case 3:
                GUI.Label(new Rect(330, 200, 360, 170), _mainscript.GetText(2), "box");
                GUI.Label(new Rect(340, 340, 400, 70), _mainscript.GetText(9));
                GUI.Label(new Rect(470, 340, 400, 70), _mainscript.GetEisen().ToString());
                GUI.Label(new Rect(480, 230, gfxEisenmine.width, gfxEisenmine.height), gfxEisenmine, "none");
                GUI.Label(new Rect(435, 335, icon_eisen.width, icon_eisen.height), icon_eisen, "none");
                break;
            case 4:
                GUI.Label(new Rect(330, 200, 360, 170), _mainscript.GetText(3), "box");
                GUI.Label(new Rect(340, 340, 400, 70), _mainscript.GetText(12));
                GUI.Label(new Rect(480, 230, gfxKaserne.width, gfxKaserne.height), gfxKaserne, "none");
                break;
            case 5:
                GUI.Label(new Rect(330, 200, 360, 170), _mainscript.GetText(4), "box");
                GUI.Label(new Rect(340, 340, 400, 70), _mainscript.GetText(13));
                GUI.Label(new Rect(480, 230, gfxGiesserei.width, gfxGiesserei.height), gfxGiesserei, "none");
                break;
            case 6:
                GUI.Label(new Rect(330, 200, 360, 170), _mainscript.GetText(5), "box");
                GUI.Label(new Rect(340, 340, 400, 70), _mainscript.GetText(14));
                GUI.Label(new Rect(480, 230, gfxStadtmauer.width, gfxStadtmauer.height), gfxStadtmauer, "none");
                break;
        }

        // Only this click changes the region: writing 0 into the selected slot clears it, then the
        // panel closes.
        if (f_Button(600, 420, b_ok, b_ok_down, 151) > 0)
        {
            aktivScreen = 0;
            _mainscript.SetRegionSlot(_mainscript.GetActiveRegion(), aktivSlot, 0);
            _sound.PlaySound(1, 1f);
        }

        // Cancel closes the panel and leaves the slot as it was.
        if (f_Button(680, 420, b_abbrechen, b_abbrechen_down, 151) > 0)
        {
            aktivScreen = 0;
            _sound.PlaySound(1, 1f);
        }

        // Restores white because GUI.color and contentColor stay set for all GUI drawing that
        // follows in the pass.
        GUI.contentColor = Color.white;
        GUI.color = Color.white;
    }
}
