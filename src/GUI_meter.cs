/*
 * Draws a cargo bar whose width shows cargoAmount as a share of cargoTotal, scaled to one fifth of
 * the screen's width. Each frame it is recoloured with meterColor, and it is hidden when levelType
 * is not 0.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_meter : MonoBehaviour {

	/// <summary>
	/// Must be assigned in the Inspector, because Start reads it without looking it up.
	/// </summary>
	public gameplayControl controlScript;

    public virtual void  Start (){
	    if (controlScript.levelType == 0) {
		// Calculate rect size to fit any resolution
		guiTexture.pixelInset = new Rect (0, 0, 1, Screen.height/30);
		Rect inset = guiTexture.pixelInset;
		inset.x = -Screen.width/2 + Screen.width/6;
		inset.y = Screen.height/2 - Screen.height/18;
		guiTexture.pixelInset = inset;
	    } else { this.guiTexture.active = false;}
    }
	
    public virtual void  Update (){
		if (controlScript.levelType == 0) {
		    Rect inset = guiTexture.pixelInset;
		    // On an 800-pixel-wide screen with cargoAmount 30 of 60, this gives 160 * 30 / 60 = 80
		    // pixels.
		    inset.width = ((Screen.width / 5) * controlScript.cargoAmount)/controlScript.cargoTotal;
		    guiTexture.pixelInset = inset;
		    guiTexture.color = controlScript.meterColor;
		}
    }
}
