using System;
using UnityEngine;

[Serializable]
public class GUIdown : MonoBehaviour {

    public virtual void  Start (){
		// Steer position 1 puts this button bottom-left, otherwise bottom-right, 10 px from the
		// edges.
		if (DATA.optSteerPos == 1) {
		    if (Screen.width > 500) {
				// Calculate rect size to fit any resolution
				guiTexture.pixelInset = new Rect (0, 0, Screen.width/8, Screen.width/8);
				Rect inset = guiTexture.pixelInset;
				inset.x = -Screen.width/2 + 10;
				inset.y = -Screen.height/2 + 10;
				guiTexture.pixelInset = inset;
	    	} else {
			Rect inset = guiTexture.pixelInset;
			inset.x = -Screen.width/2 + 10;
			inset.y = -Screen.height/2 + 10;
			guiTexture.pixelInset = inset;
	    	}
		} else {
		    if (Screen.width > 500) {
				// Calculate rect size to fit any resolution
				guiTexture.pixelInset = new Rect (0, 0, Screen.width/8, Screen.width/8);
				Rect inset = guiTexture.pixelInset;
				inset.x = Screen.width/2 - Screen.width/8 - 10;
				inset.y = -Screen.height/2 + 10;
				guiTexture.pixelInset = inset;
			} else {
			Rect inset = guiTexture.pixelInset;
			// Narrow screens keep the authored size; 110 is a 100 px button plus the 10 px margin.
			inset.x = Screen.width/2 - 110;
			inset.y = -Screen.height/2 + 10;
			guiTexture.pixelInset = inset;
	    	}	
		}
		// Hide controls if moga controller was attached, to avoid confusion
		if (TouchDetect.mogaConnected){
			((GUITexture)gameObject.GetComponent(typeof(GUITexture))).enabled = false;
		}
    }
	
	/// <summary>
	/// Runs every frame, so the button follows a controller being plugged in or removed.
	/// </summary>
	public virtual void  Update (){
		// Hide controls if connected, show if disconnected
		if (TouchDetect.mogaConnected){
			((GUITexture)gameObject.GetComponent(typeof(GUITexture))).enabled = false;
		} else { ((GUITexture)gameObject.GetComponent(typeof(GUITexture))).enabled = true; }
    }
}
