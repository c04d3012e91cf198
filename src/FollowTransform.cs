/*
 * Each frame, this moves the object onto the target's position and, when faceForward is set, also
 * copies the target's forward direction.
 */
using UnityEngine;

[System.Serializable]
public class FollowTransform : MonoBehaviour {

	public Transform targetTransform;
	
	public bool faceForward;
	
	private Transform thisTransform;
	
	public void Start () 
	{
		thisTransform = transform;
	}
	
	public void Update () 
	{
		thisTransform.position = targetTransform.position;
		
		if (faceForward)
			thisTransform.forward = targetTransform.forward;
	}
}
