/*
 * Gives other scripts virtual access to several of the class's fields. The setters store the given
 * int as is, with no range check.
 */
using UnityEngine;

public partial class updateGUI : UnityEngine.MonoBehaviour {

	public virtual int GetModus() 
	{
		return aktivModus;
	}

	public virtual int GetAngreifen() 
	{
		return boolAngreifen;
	}

	public virtual void SetAngreifen(int i) 
	{
		boolAngreifen = i; 
	}

	public virtual int GetAktivScreen()
	{
		return aktivScreen;
	}

	public virtual void SetAktivScreen(int i)
	{
		aktivScreen = i;
	}

	public virtual int GetAktKampfRegion()
	{
		return akt_KampfRegion;
	}

	public virtual Texture2D GetIconBevoelkerung()
	{
		return icon_bevoelkerung;
	}

	public virtual Texture2D GetIconSlot()
	{
		return guiSlot;
	}

	/// <summary>
	/// Overwrites the event code that f_RenderRundenstartScreenPlayer uses to pick its message.
	/// f_Calc_Ressources resets this code to 0 and sets it again on every call.
	/// </summary>
	public virtual void SetBufZufall(int i)
	{
		buf_zufall = i;
	}

	public virtual Texture2D GetStadtmauer()
	{
		return gfxStadtmauer;
	}
}
