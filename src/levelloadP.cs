/*
 * Shows a "LOADING..." label briefly, then loads the scene named "prop" followed by
 * PropellerL.pLVL.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class levelloadP : MonoBehaviour {
    public GUISkin menuSkin;
    
    public virtual IEnumerator Start() {
        // Integer division, so a 1020-pixel-wide screen gives font size 30.
        menuSkin.label.fontSize = Screen.width / 34;
        // WaitForSeconds uses scaled time, so a zero time scale would stall the load.
        Time.timeScale = 1f;
        yield return new WaitForSeconds(0.1f);
        Application.LoadLevel("prop" + PropellerL.pLVL.ToString());
    }
    
    public virtual void OnGUI() {
        GUI.skin = menuSkin;
        GUI.Label(new Rect(Screen.width / 3, Screen.height / 3, Screen.width / 3, Screen.width / 5), "LOADING...");
    }
}
