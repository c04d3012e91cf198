/*
 * Places a one-pixel-wide marker on the meter at cargoMin's share of cargoTotal, slightly taller
 * and higher than the bar, and hides it when levelType is not 0.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_meterLine : MonoBehaviour {

	public gameplayControl controlScript;

    public virtual void  Start (){
	    if (controlScript.levelType == 0) {
		// Calculate rect size to fit any resolution
		guiTexture.pixelInset = new Rect (0, 0, 1, Screen.height/20);
		Rect inset = guiTexture.pixelInset;
		// On a 900-pixel-wide screen with cargoMin 20 of 60: -450 + 150 + 180 * 20 / 60 = -240.
		inset.x = -Screen.width/2 + Screen.width/6 + (Screen.width/5)*controlScript.cargoMin/controlScript.cargoTotal;
		    inset.y = Screen.height/2 - Screen.height/16;
		guiTexture.pixelInset = inset;
	    } else { this.guiTexture.active = false;}
    }
	
    public virtual void  Update (){
    }
}
