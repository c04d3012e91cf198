/*
 * Each cargo piece adds its value through gameplayControl.addCargo when the playerCar collider
 * enters its trigger, and removes it through removeCargo when the collider leaves.
 */
using UnityEngine;

[System.Serializable]
public class cargoObj : MonoBehaviour {
	public int cargoValue;
	
	public gameplayControl controlScript;
	
	public bool falseTrigger;

	/*===============START=================*/
	void Start () {
		// Start replaces the inspector reference with the gameplayControl component on GENERAL.
		controlScript = (gameplayControl) GameObject.Find("GENERAL").GetComponent("gameplayControl");
		
		falseTrigger = false;
	}
	/*=============END OF START===============*/

	/*=============UPDATE======================*/
	void Update () {
	}
	/*===============END OF UPDATE==============*/
	
	/*=============ON_TRIGGER_EXIT==============*/
	void OnTriggerExit (Collider other) {
		// An exit while time is stopped is not counted; it sets falseTrigger instead, so the next
		// enter is ignored too and the total stays balanced.
		if(other.tag == "playerCar" && Time.timeScale > 0)
		{
			controlScript.removeCargo(cargoValue);
		}
		else if(other.tag == "playerCar" && Time.timeScale == 0)
		{
			falseTrigger = true;
		}
	}
	/*============END OF ON_TRIGGER_EXIT===========*/
	
	/*============ON_TRIGGER_ENTER================*/
	void OnTriggerEnter (Collider other) {
		if(other.tag == "playerCar" && !falseTrigger)
		{
			controlScript.addCargo(cargoValue);
		}
		else if(other.tag == "playerCar" && falseTrigger)
		{
			falseTrigger = false;
		}
	}
	/*==============END OF ON_TRIGGER_ENTER==========*/
}
