/*
 * Brakes both trailer wheels with torque 30 and can set the rigidbody's centre of mass from a
 * marker.
 */
using UnityEngine;

[System.Serializable]
public class trailerWheels : MonoBehaviour
{
    public WheelCollider wcL, wcR;
    public Transform CenterOfMass;

    public void Start()
    {
        wcL.brakeTorque = 30;
        wcR.brakeTorque = 30;

        // The marker's local position is multiplied by the local scale on each axis, so (0, -0.5,
        // 1) at scale 2 gives (0, -1, 2).
        if (CenterOfMass)
            rigidbody.centerOfMass = new Vector3(
            CenterOfMass.localPosition.x * transform.localScale.x,
            CenterOfMass.localPosition.y * transform.localScale.y,
            CenterOfMass.localPosition.z * transform.localScale.z);
    }
		
    public void Update()
    {	

    }
}
