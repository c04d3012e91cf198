using UnityEngine;

[System.Serializable]
public class directTapInit : MonoBehaviour {
	
	//app code variablee
	public string applicationCode;
	
	// Use this for initialization
	void Start () {
		// Started once from Start; the icon-position string keeps its inner single quotes.
		new DirectTapPluginAndroid.Starter( applicationCode ).SetIconPosition( "'top'" ).Start ();
	}
}
