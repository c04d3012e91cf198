using System;
using UnityEngine;

[Serializable]
public class GUIup : MonoBehaviour {

    public virtual void  Start (){
		// Stacked above GUIdown on the same side, which steer position 1 puts on the left.
		if (DATA.optSteerPos == 1) {
	    if (Screen.width > 500) {
		// Calculate rect size to fit any resolution
		guiTexture.pixelInset = new Rect (0, 0, Screen.width/8, Screen.width/8);
		Rect inset = guiTexture.pixelInset;
		inset.x = -Screen.width/2 + 10;
			// GUIdown spans 10 to 10+width/8 above the bottom, so this leaves a 10 px gap.
			inset.y = -Screen.height/2 + Screen.width/8 + 20;
		guiTexture.pixelInset = inset;
			} else {
		Rect inset = guiTexture.pixelInset;
		inset.x = -Screen.width/2 + 10;
		// 110 is GUIdown's 10 px margin plus a 100 px button height.
		inset.y = -Screen.height/2 + 110;
		guiTexture.pixelInset = inset;
		}
		} else {
	    if (Screen.width > 500) {
		// Calculate rect size to fit any resolution
		guiTexture.pixelInset = new Rect (0, 0, Screen.width/8, Screen.width/8);
		Rect inset = guiTexture.pixelInset;
		inset.x = Screen.width/2 - Screen.width/8 - 10;
			inset.y = -Screen.height/2 + 20 + Screen.width/8;
		guiTexture.pixelInset = inset;
			} else {
		Rect inset = guiTexture.pixelInset;
		inset.x = Screen.width/2 - 110;
		// 110 is GUIdown's 10 px margin plus a 100 px button height.
		inset.y = -Screen.height/2 + 110;
		guiTexture.pixelInset = inset;
		}	
		}
		// Hide controls if moga controller was attached, to avoid confusion
		if (TouchDetect.mogaConnected){
			((GUITexture)gameObject.GetComponent(typeof(GUITexture))).enabled = false;
		}
    }
	
	public virtual void  Update (){
		// Hide controls if connected, show if disconnected
		if (TouchDetect.mogaConnected){
			((GUITexture)gameObject.GetComponent(typeof(GUITexture))).enabled = false;
		} else { ((GUITexture)gameObject.GetComponent(typeof(GUITexture))).enabled = true; }
    }
}
