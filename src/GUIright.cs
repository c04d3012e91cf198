using System;
using UnityEngine;

[Serializable]
public class GUIright : MonoBehaviour {

    public virtual void  Start (){
		// Steer position 1 puts left/right at bottom-right with this one outermost; otherwise
		// bottom-left, just right of GUIleft.
		if (DATA.optSteerPos == 1) {
		    if (Screen.width > 500) {
				// Calculate rect size to fit any resolution
				guiTexture.pixelInset = new Rect (0, 0, Screen.width/8, Screen.width/8);
				Rect inset = guiTexture.pixelInset;
				inset.x = Screen.width/2 - Screen.width/8 - 10;
				inset.y = -Screen.height/2 + 10;
				guiTexture.pixelInset = inset;
			} else {
			Rect inset = guiTexture.pixelInset;
			inset.x = Screen.width/2 - 110;
			inset.y = -Screen.height/2 + 10;
			guiTexture.pixelInset = inset;
		}
		} else {
		    if (Screen.width > 500) {
				// Calculate rect size to fit any resolution
				guiTexture.pixelInset = new Rect (0, 0, Screen.width/8, Screen.width/8);
				Rect inset = guiTexture.pixelInset;
				// Starts where GUIleft's width/8 ends, so the two buttons touch without a gap.
				inset.x = -Screen.width/2 + Screen.width/8 + 10;
				inset.y = -Screen.height/2 + 10;
				guiTexture.pixelInset = inset;
	    	} else {
			Rect inset = guiTexture.pixelInset;
			inset.x = -Screen.width/2 + 110;
			inset.y = -Screen.height/2 + 10;
			guiTexture.pixelInset = inset;
	    	}	
		}
		// Hide controls if moga controller was attached, to avoid confusion
		if (DATA.optSteerMode == 2 && !TouchDetect.mogaConnected){}
		else{
			((GUITexture)gameObject.GetComponent(typeof(GUITexture))).enabled = false;
		}
    }
	
	/// <summary>
	/// Like GUIleft, this never re-shows outside steer mode 2, even after a controller disconnects.
	/// </summary>
	public virtual void  Update (){
		// Hide controls if connected, show if disconnected
		if (TouchDetect.mogaConnected){
			((GUITexture)gameObject.GetComponent(typeof(GUITexture))).enabled = false;
		} else if (DATA.optSteerMode == 2){ ((GUITexture)gameObject.GetComponent(typeof(GUITexture))).enabled = true; }
    }
}
