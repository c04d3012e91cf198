/*
 * When the playerCar collider enters, this starts controlScript's finish coroutine, unless
 * gameplayControl.FAIL is already set.
 */
using UnityEngine;

[System.Serializable]
public class finish : MonoBehaviour {
	public gameplayControl controlScript;

	/*=============ON_TRIGGER_ENTER================*/
	void OnTriggerEnter (Collider other) {
		if(other.tag == "playerCar" && !gameplayControl.FAIL)
		{
			StartCoroutine(controlScript.finish());
		}
	}
	/*==============END OF ON_TRIGGER_ENTER==========*/
}
