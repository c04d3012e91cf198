using UnityEngine;

[System.Serializable]
public class Wheel_animate : MonoBehaviour {
	public WheelCollider CCollider;
	private float Rotate; //remember wheels position

	/*============UPDATE=================*/
	void Update () {
		// rpm × 6 gives degrees per second, so 60 rpm spins 360 degrees each second. The wrap
		// keeps the angle within ±360.
		Rotate += CCollider.rpm * 6 * Time.deltaTime; //rotating calculating
		if(Rotate > 360)
			Rotate -= 360f;
		else if(Rotate < -360)
			Rotate += 360f;
		
		transform.rotation = CCollider.transform.rotation * Quaternion.Euler(Rotate, CCollider.steerAngle, 0); //applying position and rotation to the object
		
		RaycastHit hit = new RaycastHit();
		Vector3 ColliderCenterPoint = CCollider.transform.TransformPoint(CCollider.center);
 
 		//ColliderCenterPoint - the position where ray starts. Direction is down the transform's Y axis. Distance is suspension length plus radius of wheelCollider.
		if ( Physics.Raycast(ColliderCenterPoint,-CCollider.transform.up, out hit, CCollider.suspensionDistance + CCollider.radius)) //Checks if something was hit by the imaginary trace between two points.
		{
			// The wheel centre sits one radius above the ground hit point.
			transform.position = hit.point + (CCollider.transform.up * CCollider.radius); //If something was hit, we apply the object's position to the suspension length.
		}
		else
		{
			transform.position = ColliderCenterPoint - (CCollider.transform.up * CCollider.suspensionDistance); //If not, we will put the object to the end of the suspension.
		}
	}
	/*============END OF UPDATE=================*/
}
