/*
 * Starts ExchangerPluginAndroid once, with the inspector's application code, its test flag and a
 * fixed orientation value.
 */
using UnityEngine;

[System.Serializable]
public class exchangerInit : MonoBehaviour {
	
	public string applicationCode;
	public bool testMode;
	
	private int orientation;
	
	// Use this for initialization
	void Start () {
		orientation = 3; // ANDROID_ORIENTATION_ENUM
		
		ExchangerPluginAndroid.Start( applicationCode , orientation , testMode );
	}
}
