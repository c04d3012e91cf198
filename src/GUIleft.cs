using System;
using UnityEngine;

[Serializable]
public class GUIleft : MonoBehaviour {

    public virtual void  Start (){
		if (DATA.optSteerPos == 1) {
		    if (Screen.width > 500) {
				// Calculate rect size to fit any resolution
				guiTexture.pixelInset = new Rect (0, 0, Screen.width/8, Screen.width/8);
				Rect inset = guiTexture.pixelInset;
				// Second from the right, 10 px from GUIright: width 800 gives 100 px buttons at x
				// = 400-200-20 = 180.
				inset.x = Screen.width/2 - Screen.width/8*2 - 20;
				inset.y = -Screen.height/2 + 10;
				guiTexture.pixelInset = inset;
			} else {
			Rect inset = guiTexture.pixelInset;
			// 220 is two 100 px buttons plus two margins, matching the wide-screen layout.
			inset.x = Screen.width/2 - 220;
			inset.y = -Screen.height/2 + 10;
			guiTexture.pixelInset = inset;
		}
		} else {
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
		}
		// Hide controls if moga controller was attached, to avoid confusion
		if (DATA.optSteerMode == 2 && !TouchDetect.mogaConnected){}
		else{
			((GUITexture)gameObject.GetComponent(typeof(GUITexture))).enabled = false;
		}

    }
	
	/// <summary>
	/// Only re-shows in steer mode 2, so in other modes the button stays hidden after Start.
	/// </summary>
	public virtual void  Update (){
		// Hide controls if connected, show if disconnected
		if (TouchDetect.mogaConnected){
			((GUITexture)gameObject.GetComponent(typeof(GUITexture))).enabled = false;
		} else if (DATA.optSteerMode == 2){ ((GUITexture)gameObject.GetComponent(typeof(GUITexture))).enabled = true; }
    }
}
