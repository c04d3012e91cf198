using UnityEngine;

[System.Serializable]
public class SmoothFollow : MonoBehaviour {
	
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	
	// Turns the camera about the target; TouchDetect sets 180 while the truck rolls back.
	[System.NonSerialized]
	public static float angleAdjust;
	
	/*============LATEUPDATE=================*/
	void LateUpdate () {
		// Behind the target's heading turned by angleAdjust, then up by height, looking at it.
		Vector3 heading = Quaternion.Euler(0, angleAdjust, 0) * target.forward;
		transform.position = target.position - heading * distance + Vector3.up * height;
		transform.forward = target.position - transform.position;
	}
}
