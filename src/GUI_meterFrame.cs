/*
 * Finds the gameplayControl on the object named GENERAL. When levelType is 0, it sizes a frame one
 * fifth of the screen's width at the bar's x and y, so the bar fills it from the left; otherwise
 * it deactivates the frame.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_meterFrame : MonoBehaviour {

	public gameplayControl controlScript;
	
    public virtual void  Start (){
		controlScript = (gameplayControl) GameObject.Find("GENERAL").GetComponent(typeof(gameplayControl));
	    if (controlScript.levelType == 0) {
		// Calculate rect size to fit any resolution
		guiTexture.pixelInset = new Rect (0, 0, Screen.width/5, Screen.height/30);
		Rect inset = guiTexture.pixelInset;
		inset.x = -Screen.width/2 + Screen.width/6;
		inset.y = Screen.height/2 - Screen.height/18;
		guiTexture.pixelInset = inset;
	    } else { this.guiTexture.active = false;}
    }
}
