/*
 * Emission runs only while the parent's rigidbody moves faster than 5 units per second.
 */
using UnityEngine;

[System.Serializable]
public class dustGenerator : MonoBehaviour {
	/*===============START=================*/
	void Start () {
		particleSystem.enableEmission = false;
	}
	/*=============END OF START===============*/

	/*=============UPDATE======================*/
	void Update () {
		// This needs a parent that has a rigidbody.
		if(transform.parent.rigidbody.velocity.magnitude > 5f)
			particleSystem.enableEmission = true;
		else
			particleSystem.enableEmission = false;
	}
	/*===============END OF UPDATE==============*/
}
