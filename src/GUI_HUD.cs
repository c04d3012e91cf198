/*
 * Sizes a GUI texture into a full-width strip one thirteenth of the screen's height and places it
 * along the top edge.
 */
using UnityEngine;
using System;

[Serializable]
public class GUI_HUD : MonoBehaviour {

    public virtual void  Start (){
	    // Calculate rect size to fit any resolution
		guiTexture.pixelInset = new Rect (0, 0, Screen.width, Screen.height/13);
		Rect inset = guiTexture.pixelInset;
		inset.x = -Screen.width/2;
		inset.y = Screen.height/2 - Screen.height/13;
		guiTexture.pixelInset = inset;
    }
}
