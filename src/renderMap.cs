/*
 * Draws a scrolling background map from a grid of 256-pixel texture tiles. Start caches sibling
 * components and loads 198 tile textures. f_RenderMap reads the current scroll offset, picks a
 * tint from the active screen, and draws every tile whose position falls in the visible window.
 * For a short list of indices whose texture failed to load, it draws tile 168 in its place. Start
 * must run before f_RenderMap, because it fills guiMap and the component references.
 */
using System;
using UnityEngine;

[Serializable]
public class renderMap : MonoBehaviour
{
    private mainscript _mainscript;

    private math _math;

    private renderRegion _renderRegion;

    private updateGUI _updateGUI;

    private int mapScrollX;

    private int mapScrollY;

    private int ActiveRegion;

    public GUIStyle myStyle;

    public Color col_standard;

    public Color col_dark;

    public Texture2D[] guiMap;

    public virtual void Start()
    {
        _mainscript = GetComponent<mainscript>();
        _math = GetComponent<math>();
        _renderRegion = GetComponent<renderRegion>();
        _updateGUI = GetComponent<updateGUI>();
        // Slot i loads "Map/map_" + (i + 1), so slot 0 holds map_1 and slot 197 holds map_198.
        guiMap = new Texture2D[198];
        for (int i = 0; i <= 197; i++)
            guiMap[i] = (Texture2D)Resources.Load(
                "Map/map_" + (i + 1));
    }

    public virtual void f_RenderPolygon(Vector3 P1, Vector3 P2, Vector3 P3)
    {
    }

    public virtual void f_UpdateClickZones()
    {
    }

    public virtual void f_RenderMap()
    {
        mapScrollX = _mainscript.GetMapScrollX();
        mapScrollY = _mainscript.GetMapScrollY();
        int tileIndex = 1;
        int tileX = 0;
        int tileY = 0;
        int minX = -256;
        int maxX = 1024;
        int minY = -256;
        int maxY = 648;
        int tileSize = 256;
        // Screen 0 gets the standard tint and any other screen the dark one; GUI.color is then
        // passed to every sprite drawn below.
        if (_updateGUI.GetAktivScreen() == 0)
            GUI.color = col_standard;
        else
            GUI.color = col_dark;
        for (int i = 0; i <= 10; i++)
        {
            for (int j = 0; j <= 17; j++)
            {
                // The grid is 11 columns by 18 rows, numbered row by row: column 2, row 3 gives 2
                // + 3 * 11 = 35, and the largest index, 10 + 17 * 11 = 197, is the last array
                // slot.
                tileIndex = i + j * 11;
                tileX = mapScrollX + tileSize * i;
                tileY = mapScrollY + tileSize * j;
                // The bounds are strict, so a tile whose corner lies exactly at -256 is skipped,
                // while one partly scrolled past the left or top edge is still drawn.
                if (tileX > minX && tileX < maxX && tileY > minY && tileY < maxY)
                {
                    // Unity's object truth test is false when the resource failed to load.
                    if (guiMap[tileIndex])
                    {
                        _renderRegion.RenderSprite(tileX, tileY, tileSize, tileSize, guiMap[tileIndex], -1, GUI.color);
                    }
                    else
                    {
                        // Listed indices fall through to draw tile 168 instead; any other missing
                        // index reaches continue and leaves a gap.
                        switch (tileIndex)
                        {
                            case 184:
                                break;
                            case 195:
                                break;
                            case 143:
                                break;
                            case 179:
                                break;
                            case 169:
                                break;
                            case 196:
                                break;
                            case 165:
                                break;
                            case 194:
                                break;
                            case 2:
                                break;
                            case 1:
                                break;
                            case 0:
                                break;
                            case 11:
                                break;
                            case 12:
                                break;
                            case 22:
                                break;
                            case 23:
                                break;
                            case 33:
                                break;
                            case 158:
                                break;
                            case 157:
                                break;
                            case 177:
                                break;
                            default:
                                continue;
                        }
                        _renderRegion.RenderSprite(tileX, tileY, tileSize, tileSize, guiMap[168], -1, GUI.color);
                    }
                }
            }
        }
    }
}
