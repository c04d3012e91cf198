/*
 * Adds a MogaInput component at Start and registers the same button and axis names as
 * mogaControls, with no per-frame polling.
 */
using UnityEngine;


[System.Serializable]
public class mogaStart : MonoBehaviour
{ 
    private MogaInput Input;

	public void Start()
	{ 
     
        gameObject.AddComponent("MogaInput");
        // Adding the component by its type name and then fetching it gives a typed reference; the
        // registrations below are static calls on MogaInput.
        Input = gameObject.GetComponent(typeof(MogaInput)) as MogaInput;
     
        // Joystick buttons 0 to 15 map in order to A, B, X, Y, the shoulder buttons, Select,
        // Start, the thumbstick clicks, the triggers and the D-pad.
        MogaInput.RegisterInputKey(KeyCode.JoystickButton0, MogaKeyCode.A);
        MogaInput.RegisterInputKey(KeyCode.JoystickButton1, MogaKeyCode.B);
        MogaInput.RegisterInputKey(KeyCode.JoystickButton2, MogaKeyCode.X);
        MogaInput.RegisterInputKey(KeyCode.JoystickButton3, MogaKeyCode.Y);
        MogaInput.RegisterInputKey(KeyCode.JoystickButton4, MogaKeyCode.L1);
        MogaInput.RegisterInputKey(KeyCode.JoystickButton5, MogaKeyCode.R1);
        MogaInput.RegisterInputKey(KeyCode.JoystickButton6, MogaKeyCode.Select);
        MogaInput.RegisterInputKey(KeyCode.JoystickButton7, MogaKeyCode.Start);
        MogaInput.RegisterInputKey(KeyCode.JoystickButton8, MogaKeyCode.ThumbLeft);
        MogaInput.RegisterInputKey(KeyCode.JoystickButton9, MogaKeyCode.ThumbRight);
        MogaInput.RegisterInputKey(KeyCode.JoystickButton10, MogaKeyCode.L2);
        MogaInput.RegisterInputKey(KeyCode.JoystickButton11, MogaKeyCode.R2);
        MogaInput.RegisterInputKey(KeyCode.JoystickButton12, MogaKeyCode.Up);
        MogaInput.RegisterInputKey(KeyCode.JoystickButton13, MogaKeyCode.Down);
        MogaInput.RegisterInputKey(KeyCode.JoystickButton14, MogaKeyCode.Left);
        MogaInput.RegisterInputKey(KeyCode.JoystickButton15, MogaKeyCode.Right);

        // Horizontal and Vertical read the left stick, LookHorizontal and LookVertical the right
        // stick, and L2 and R2 the analog triggers.
        MogaInput.RegisterInputAxis("Horizontal", MogaAxis.LX);
        MogaInput.RegisterInputAxis("Vertical", MogaAxis.LY);
        MogaInput.RegisterInputAxis("LookHorizontal", MogaAxis.RX);
        MogaInput.RegisterInputAxis("LookVertical", MogaAxis.RY);
        MogaInput.RegisterInputAxis("L2", MogaAxis.LTrigger);
        MogaInput.RegisterInputAxis("R2", MogaAxis.RTrigger);

    }
}
