using UnityEngine;

public class heyzapInit : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Starts the Heyzap SDK with no option flags, before any interstitial is shown.
		HeyzapAds.start(HeyzapAds.FLAG_NO_OPTIONS);
	}
}
