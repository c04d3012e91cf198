/*
 * Shows a loading label, sets landscape orientation, waits 0.1 seconds and then loads the mainMenu
 * scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class gameload : MonoBehaviour {
	public GUISkin menuSkin;
	
	/*=============START=================*/
	IEnumerator Start () {		
		// The font scales with the width: a 1020-pixel screen gives size 30.
		menuSkin.label.fontSize = Screen.width/34;
		Screen.orientation = ScreenOrientation.Landscape;
		
		yield return new WaitForSeconds(0.1f);
		Application.LoadLevel("mainMenu");
	}
	/*=============ONGUI===============*/
	void OnGUI () {	
		GUI.skin = menuSkin;
		GUI.Label(new Rect(Screen.width/3, Screen.height/3, Screen.width / 3, Screen.width / 5), "LOADING...");
	}
	/*=============END OF ONGUI===============*/
}
