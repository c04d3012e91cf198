/*
 * Registers Moga buttons and sticks under Unity joystick button and axis names, then each frame
 * turns the D-pad and right stick into four steering flags: FW, BW, TL and TR. mogaConnected is
 * static and is refreshed every Update from the controller state. The flags change only while it
 * is true, so a disconnect leaves them at their last values.
 */
using UnityEngine;

[System.Serializable]
public class mogaControls : MonoBehaviour
{ 
    private MogaInput Input;
    [System.NonSerialized]
    static public bool mogaConnected;

    public bool FW;
    public bool BW;
    public bool TL;
    public bool TR;

    public void Start()
	{ 
        mogaConnected = false;
        FW = false;
        BW = false;
        TR = false;
        TL = false;

        Input = gameObject.GetComponent(typeof(MogaInput)) as MogaInput;
     
        // Joystick buttons 0 to 15 map in order to the Moga keys; Update relies on 12 and 13 being
        // Up and Down.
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
           
        // These axis names are the keys later passed to MogaInput.GetAxis; Update reads
        // LookHorizontal, the right stick X.
        MogaInput.RegisterInputAxis("Horizontal", MogaAxis.LX);
        MogaInput.RegisterInputAxis("Vertical", MogaAxis.LY);
        MogaInput.RegisterInputAxis("LookHorizontal", MogaAxis.RX);
        MogaInput.RegisterInputAxis("LookVertical", MogaAxis.RY);
        MogaInput.RegisterInputAxis("L2", MogaAxis.LTrigger);
        MogaInput.RegisterInputAxis("R2", MogaAxis.RTrigger);
     
    }

    public void Update()
	{ 
	 if (MogaInput.GetControllerState() == MogaControllerState.Connected)
        mogaConnected = true;
     else
        mogaConnected = false;

     if (mogaConnected) {
        // FW and BW turn on at key-down and off at key-up, so they stay true while that D-pad
        // direction is held.
        if (MogaInput.GetKeyDown(KeyCode.JoystickButton12))
            FW = true;
        if (MogaInput.GetKeyUp(KeyCode.JoystickButton12)) 
            FW = false;
        if (MogaInput.GetKeyDown(KeyCode.JoystickButton13))
            BW = true;
        if (MogaInput.GetKeyUp(KeyCode.JoystickButton13))
            BW = false;
        // There is a dead zone of 0.2 either side of centre: -0.5 sets TL and clears TR, 0.1
        // clears both, and 0.3 sets TR only.
        if (MogaInput.GetAxis("LookHorizontal") <= -0.2f)
            TL = true;
        if (MogaInput.GetAxis("LookHorizontal") > -0.2f) 
            TL = false;
        if (MogaInput.GetAxis("LookHorizontal") >= 0.2f)
            TR = true;
        if (MogaInput.GetAxis("LookHorizontal") < 0.2f)
            TR = false;
     }

    }

}
