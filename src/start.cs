/*
 * When a collider tagged playerCar enters this trigger, sets the static gameplayControl.started
 * flag.
 */
using UnityEngine;

[System.Serializable]
public class start : MonoBehaviour
{
    public void Start() {
    }
	
    public void Update() {
    }
	
    public void OnTriggerEnter(Collider other) {
        if (other.tag == "playerCar")
            gameplayControl.started = true;
    }
}
