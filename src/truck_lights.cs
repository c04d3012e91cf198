/*
 * Each frame mirrors the car's braking on the tail lights: any brakeInput above zero swaps in the
 * lit material and shows both halo objects, otherwise the unlit material is used and the halos are
 * hidden.
 */
using UnityEngine;

[System.Serializable]
public class truck_lights : MonoBehaviour {

	public GameObject taillights;
	public GameObject tailightHaloR;
	public GameObject tailightHaloL;
	
    public CarControl
        carScript;

    public Material taillightOFF;
    public Material taillightON;

    public void Start()
	{

    }

    public void Update() {
        if (carScript.brakeInput > 0) {
            taillights.GetComponent<Renderer>().material = taillightON; 
			tailightHaloR.SetActive(true);
			tailightHaloL.SetActive(true);
		}
        else {
            taillights.GetComponent<Renderer>().material = taillightOFF; 
	        tailightHaloR.SetActive(false);
	        tailightHaloL.SetActive(false);
		}
	}
}
