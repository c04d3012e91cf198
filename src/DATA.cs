/*
 * Keeps this object alive across scene loads and, on Start, fills in default options in
 * PlayerPrefs, then copies them into static fields that other scripts read, such as
 * DATA.optSteerPos in the GUI control scripts. Start also launches a coroutine that downloads
 * comma-separated text and stores its first two fields in statics.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class DATA : MonoBehaviour {

	[NonSerialized]
	 public static string levelToLoad = "a";	
	     public static int optSteerMode;
	     public static int optSteerSensitivity;
		 public static int optSteerPos;
		 public static int optMusic;
		 public static bool firstRun;
	     int sccount;
	     string url = "http://ads-config.example/DRT1.txt";
	     public static string adVar;
	     public static int adPct;
	
    public virtual void  Awake (){
	    DontDestroyOnLoad (transform.gameObject);  
    }
	
	public virtual void  Start (){
		StartCoroutine(getData());
	// GetInt returns 0 for a missing key, so 0 means "never set". Storing 1 makes firstRun false
	// on every later launch.
	if (PlayerPrefs.GetInt("lastLVL") == 0) {
	    PlayerPrefs.SetInt("lastLVL",1);
		firstRun = true;
	    }
	else {
		firstRun = false;
	}
	// Because 0 means unset, none of these options can be stored as 0. Defaults are 3, 2 and 1.
	if (PlayerPrefs.GetInt("optSteerMode") == 0){
	    PlayerPrefs.SetInt("optSteerMode",3);
	    }
	if (PlayerPrefs.GetInt("optSteerSensitivity") == 0){
	    PlayerPrefs.SetInt("optSteerSensitivity",2);
	    }
	if (PlayerPrefs.GetInt("optSteerPos") == 0){
	    PlayerPrefs.SetInt("optSteerPos",1);
	    }
	// These are read only after the defaults are written, so the statics are never 0.
	optSteerSensitivity = PlayerPrefs.GetInt("optSteerSensitivity");
	optSteerMode = PlayerPrefs.GetInt("optSteerMode");
	optSteerPos = PlayerPrefs.GetInt("optSteerPos");
	if (PlayerPrefs.GetInt("optMusic") == 0){
	    PlayerPrefs.SetInt("optMusic",1);
		optMusic = 1;
	    }
	else {
		optMusic = PlayerPrefs.GetInt("optMusic");
	    }
    }
	
    public virtual void  Update (){
    }
	
    public virtual void  screenShot (){
		// sccount starts at 0 for each instance, giving Screenshot0.png, then Screenshot1.png.
		Application.CaptureScreenshot(("Screenshot" + sccount.ToString()) + ".png");
		sccount++;
    }
	
    public virtual IEnumerator  getData (){
		WWW www = new WWW (url);
		// Suspends the coroutine until the download finishes.
		yield return www;

		if(!string.IsNullOrEmpty(www.error)){

		} else {

			string data = www.text;
			// For example, the text "x,40" gives adVar "x" and adPct 40.
			string[] adData = data.Split(',');
			adVar = adData[0];
			adPct = int.Parse(adData[1]);

		}
	}
}
