/*
 * Shows a loading label, then loads the scene named in DATA.levelToLoad after a short wait.
 */
using UnityEngine;
using System.Collections;

public class levelload : MonoBehaviour {
	
	public GUISkin menuSkin;

	// Use this for initialization
	IEnumerator Start () {
		
		menuSkin.label.fontSize = Screen.width / 34;
		
		// WaitForSeconds uses scaled time, so a time scale left at 0 would stall the wait.
		Time.timeScale = 1;
		yield return new WaitForSeconds(0.1f);
		
		Application.LoadLevel(DATA.levelToLoad);
	}
	
	void OnGUI()
	{
		GUI.skin = menuSkin;
		
		GUI.Label(new Rect(Screen.width/3, Screen.height/3, Screen.width/3, Screen.width/5), 
			"LOADING...");
	}
}
