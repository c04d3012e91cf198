// Stand-in for the vehicle physics package's CarControl, not the package: the inputs that the
// scripts set and read, as plain fields; no physics.
using UnityEngine;

public class CarControl : MonoBehaviour {
	public float steerInput;
	public float motorInput;
	public float brakeInput;
	public int gearInput;
	public bool readUserInput;
	public float rearSidewaysGrip;
}
