/*
 * Steers carScript from device tilt with a 0.1 dead zone: an X acceleration of 0.05 gives 0, and
 * 0.3 passes through unchanged.
 */
using UnityEngine;

[System.Serializable]
public class quickSteer : MonoBehaviour
{
   
    public CarControl carScript;
    
    public void Start()
	{
    }

    public void Update()
	{   
        if (Input.acceleration.x > 0.1f || Input.acceleration.x < -0.1f) 
            carScript.steerInput = Input.acceleration.x;
        else
            carScript.steerInput = 0;	
    }
} 
