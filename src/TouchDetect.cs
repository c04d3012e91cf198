/*
 * Each physics step turns controller or touch input into the FW, BW, TL, TR flags, then turns
 * those flags into motor, brake, gear and steer values on carScript. Update watches the MogaInput
 * connection state and pauses the game when a controller connects during play or drops out. OnGUI
 * draws the on-screen wheel, rotated by the steerAngle that FixedUpdate keeps. Start has to run
 * first, because it sets the sensitivities, carWheel and the starting gear.
 */
using UnityEngine;

[System.Serializable]
public class TouchDetect : MonoBehaviour {
	
	private MogaInput Input;
	
	[System.NonSerialized]
	public static bool mogaConnected;
	
	public GUITexture gui_up; //forward button
	public GUITexture gui_down; //backward button
	public GUITexture gui_left; //left button if steering mode not tilt
	public GUITexture gui_right; //right button if steering mode not tilt
	public GUITexture gui_brake; //brake button
	
	public Texture gui_wheel;
	
	public Camera MainCamera;
	
	/// <summary>
	/// Start replaces any inspector value with the WheelRL collider; its rpm sign drives both the
	/// camera flip and the gear changes.
	/// </summary>
	public WheelCollider carWheel; //to detect rpm of the WheelCollider
	//********************************************************************************************
	public bool FW; //forward button pressed flag
	public bool BW; //backward button pressed flag
	public bool TL; //left
	public bool TR; //right
	public bool BR; //brake
	
	public CarControl carScript;
	
	public GUIStyle wheelStyle;
	
	/*********************/
	
	private string testLab; //getting gui to label demo
	/// <summary>
	/// Counts touches in the steering quadrant for the current step; the wheel only follows a
	/// finger when exactly one is there.
	/// </summary>
	private int fingerCount; //used to count number of touches...
	
	/// <summary>
	/// Held near ±30 by FixedUpdate and divided by 30 into steerInput; OnGUI draws it times 3, so
	/// 30 shows as a 90 degree turn.
	/// </summary>
	private float steerAngle; //angle of the on screen steering wheel
	private Vector2 pivotPoint;
	
	private float steerSens1; //accelerometer steering sensitivity (for 0.3 min 1-st setting)
	private float steerSens2; //the same for buttons
	/// <summary>
	/// steerSens3 divides the drag distance, so larger means slower: at 6, a 60-pixel drag turns
	/// the wheel 10 degrees.
	/// </summary>
	private float steerSens3; //and for the steering wheel on screen
	/*********************/
	
	private bool mogaLive;
	/// <summary>
	/// Set on the first Update, which lets Update tell a controller that is there at startup from
	/// one that connects later.
	/// </summary>
	bool mogaLiveInit;
	GameObject truckAudio; // found while active; the tag search skips it once paused
	
	/*********************/
	
	public float testAngle;
	
	/****************** AWAKE *******************/
	void Awake () {
		// The component is added here so that Start can fetch it.
		gameObject.AddComponent("MogaInput");
		gameObject.GetComponent("MogaInput").active = true;
		truckAudio = GameObject.FindGameObjectWithTag("truckAudio");
	}
	/***************** START ******* INITIALIZING ALL VARIABLES *****************/
	void Start () {
		mogaConnected = false;
		Input = (MogaInput) gameObject.GetComponent(typeof(MogaInput));
		
		mogaLive = false;
		mogaLiveInit = false;
		
		/*********************/
		FW = false;
		BW = false;
		TR = false;
		TL = false;
		BR = false;
		
		testLab = "0.0";
		steerAngle = 0;
		testAngle = 0;
		
		carWheel = (WheelCollider)GameObject.Find("WheelRL").GetComponent(typeof(WheelCollider));
		
		// Input is read automatically only in the editor; on a device it stays off, and END or
		// FAIL turns it off again.
		carScript.readUserInput = false;
		 
		if(Application.isEditor)
			carScript.readUserInput = true;
		
		// The gear logic in FixedUpdate only ever compares against 1 and -1.
		carScript.gearInput = 1;
		
		// Any other setting value leaves all three sensitivities at 0.
		if(DATA.optSteerSensitivity == 1)
		{
			steerSens1 = 0.7f;
			steerSens2 = 0.04f;
			steerSens3 = 6;
		}
		else if(DATA.optSteerSensitivity == 2)
		{
			steerSens1 = 1;
			steerSens2 = 0.06f;
			steerSens3 = 5;
		}
		else if(DATA.optSteerSensitivity == 3)
		{
			steerSens1 = 1.3f;
			steerSens2 = 0.08f;
			steerSens3 = 4;
		}
		
		if(carScript.gameObject.name == "F700")
			carScript.rearSidewaysGrip = 0.88f;
		else
			carScript.rearSidewaysGrip = 0.94f;
	}
	/***************** UPDATE ***********************/
	void Update () {
		if(MogaInput.GetControllerState() == MogaControllerState.Connected)
			mogaConnected = true;
		else
			mogaConnected = false;
		
		// No controller at startup: mark init only. Controller at startup: mark it live without
		// pausing.
		if(!mogaConnected && !mogaLive && !mogaLiveInit)
		{
			mogaLiveInit = true;
		}
		else if(mogaConnected && !mogaLive && !mogaLiveInit)
		{
			mogaLiveInit = true;
			mogaLive = true;
		}
		else if(mogaConnected && !mogaLive && mogaLiveInit)
		{
			mogaLive = true;
			
			if(!gameplayControl.START)
			{
				gameplayControl.pauseMsg = 1;
				gameplayControl.PAUSE = true;
				Time.timeScale = 0;
				truckAudio.SetActive(false);
			}
		}
		else if(!mogaConnected && mogaLive && mogaLiveInit)
		{
			mogaLive = false;
			gameplayControl.pauseMsg = 2;
			gameplayControl.PAUSE = true;
			Time.timeScale = 0;
			truckAudio.SetActive(false);
		}
	}
	/******************** FIXEDUPDATE ********************/
	void FixedUpdate () {
		fingerCount = 0;
		
		// Read only when fingerCount is 1, so it is then the one touch that was found.
		Touch myTouch = new Touch();
		
		if(mogaConnected)
		{
			// Negative LookVertical is forward. Past the ±0.2 dead zone, or with either button
			// held, the flag is set; otherwise it is cleared.
			if(MogaInput.GetAxis("LookVertical") <= -0.2f || MogaInput.GetKey(KeyCode.JoystickButton11) || MogaInput.GetKey(KeyCode.JoystickButton0))
			{
				FW = true;
			}
			else if(MogaInput.GetAxis("LookVertical") > -0.2f)
			{
				FW = false;
			}
			
			
			
			if(MogaInput.GetAxis("LookVertical") >= 0.2f || MogaInput.GetKey(KeyCode.JoystickButton10) || MogaInput.GetKey(KeyCode.JoystickButton1))
			{
				BW = true;
			}
			else if(MogaInput.GetAxis("LookVertical") < 0.2f)
			{
				BW = false;
			}
			
			
			
			// Between -0.2 and 0.2 on Horizontal, neither turn flag is set.
			if(MogaInput.GetAxis("Horizontal") <= -0.2f)
			{
				TL = true;
			}
			
			if(MogaInput.GetAxis("Horizontal") > -0.2f)
			{
				TL = false;
			}
			
			
			
			if(MogaInput.GetAxis("Horizontal") >= 0.2f)
			{
				TR = true;
			}
			if(MogaInput.GetAxis("Horizontal") < 0.2f)
			{
				TR = false;
			}
			
			
		}
		else
		{
			// Only Stationary touches press buttons, so a finger that is sliding across a button
			// does not count.
			FW = false;
			BW = false;
			TR = false;
			TL = false;
			BR = false;
			
			foreach (Touch touch in MogaInput.touches) 
			{
				if(touch.phase == TouchPhase.Stationary && gui_up.HitTest(touch.position))
					FW = true; // forward if gui.texture is pressed
				
				if(touch.phase == TouchPhase.Stationary && gui_down.HitTest(touch.position))
					BW = true; // backward if another one ...
				
				if(touch.phase == TouchPhase.Stationary && gui_left.HitTest(touch.position))
					TL = true;
				
				if(touch.phase == TouchPhase.Stationary && gui_right.HitTest(touch.position))
					TR = true;
				
				// Setting 1 puts the steering area in the bottom-right quarter, otherwise the
				// bottom-left, matching where OnGUI draws the wheel.
				if(DATA.optSteerPos == 1)
				{
					if (touch.position.x > Screen.width/2)
						if (touch.position.y < Screen.height/2)
					{
						myTouch = touch;
						fingerCount++;
					}
				}
				else
				{
					if (touch.position.x < Screen.width/2)
						if (touch.position.y < Screen.height/2)
					{
						myTouch = touch;
						fingerCount++;
					}
				}
			}
		}
		
		// A rear wheel turning below -20 rpm means reversing, so SmoothFollow.angleAdjust turns
		// the camera 180.
		if(carWheel.rpm < -20)
			SmoothFollow.angleAdjust = 180f;
		else
			SmoothFollow.angleAdjust = 0;
		
		if(gameplayControl.END || gameplayControl.FAIL)
		{
			carScript.motorInput = 0;
			carScript.brakeInput = 1;
			carScript.readUserInput = false;
		}
		else if(!gameplayControl.PAUSE && !gameplayControl.START && !gameplayControl.FAIL)
		{
			// Forward while in reverse brakes until rpm rises above -10, then switches to gear 1
			// and drives; backward mirrors this around +10 rpm. During PAUSE or START no branch
			// runs, so the last motor and brake values stay.
			if(FW && !BW && carScript.gearInput == -1 && carWheel.rpm < -10)
			{
				carScript.motorInput = 0;
				carScript.brakeInput = 1;
			}
			else if(FW && !BW && carScript.gearInput == -1 && carWheel.rpm > -10)
			{
				carScript.gearInput = 1;
				carScript.motorInput = 1;
				carScript.brakeInput = 0;
			}
			else if(FW && !BW && carScript.gearInput == 1)
			{
				carScript.motorInput = 1;
				carScript.brakeInput = 0;
			}
			else if(!FW && BW && carScript.gearInput == 1 && carWheel.rpm > 10)
			{
				carScript.motorInput = 0;
				carScript.brakeInput = 1;
			}
			else if(!FW && BW && carScript.gearInput == 1 && carWheel.rpm < 10)
			{
				carScript.gearInput = -1;
				carScript.motorInput = 1;
				carScript.brakeInput = 0;
			}
			else if(!FW && BW && carScript.gearInput == -1)
			{
				carScript.motorInput = 1;
				carScript.brakeInput = 0;
			}
			else
			{
				carScript.motorInput = 0;
				carScript.brakeInput = 0;
			}
		}
		
		
		// A connected controller forces button-style steering whatever optSteerMode is.
		if(DATA.optSteerMode == 2 || mogaConnected)
		{
			if(gameplayControl.END || gameplayControl.PAUSE || gameplayControl.START || gameplayControl.FAIL)
			{
				
			}
			else if(TL && !TR)
			{
				// steerInput ramps by steerSens2 per step; at 0.06, going from 0 to full lock
				// takes 17 steps and can reach 1.02.
				if(carScript.steerInput > -1)
					carScript.steerInput = carScript.steerInput - steerSens2;
			}
			else if(!TL && TR)
			{
				if(carScript.steerInput < 1)
					carScript.steerInput = carScript.steerInput + steerSens2;
			}
			else if(carScript.steerInput > 0.1f)
			{
				carScript.steerInput = carScript.steerInput - steerSens2;
			}
			else if(carScript.steerInput < -0.1f)
			{
				carScript.steerInput = carScript.steerInput + steerSens2;
			}
			else
				carScript.steerInput = 0;
		}
		else if(DATA.optSteerMode == 1)
		{
			if(gameplayControl.PAUSE || gameplayControl.START || gameplayControl.END || gameplayControl.FAIL)
				//if the game is paused (by the player or not)
			{
				
			}
			else if(MogaInput.acceleration.x < -0.1f || MogaInput.acceleration.x > 0.1f) //helps to keep zero zone around zero pos (makes car driving not so sensitive)
				carScript.steerInput = Mathf.Clamp(MogaInput.acceleration.x * steerSens1, -1, 1);
			else
				carScript.steerInput = 0;
		}
		else
		{
			// Outside ±30 the wheel does not follow the finger; the next step puts it back to
			// ±29.9.
			if(fingerCount == 1)
			{
				if (steerAngle < 30 && steerAngle > -30)
				{
					steerAngle = steerAngle+(myTouch.deltaPosition.x/steerSens3);
					testLab = steerAngle.ToString();												
				}
				else if(steerAngle > 30)
				{											
					steerAngle = 29.9f;
				}
				else if (steerAngle < -30)
				{
					steerAngle = -29.9f;
				}
			}
			else
			{
				// With no finger or several, the wheel returns one unit per step and snaps to 0
				// inside ±1.4.
				if (steerAngle > 1.4f)
				{
					steerAngle--;
					testLab = steerAngle.ToString();
				}
				else if(steerAngle < -1.4f)
				{
					steerAngle++;
					testLab = steerAngle.ToString();
				}
				else
				{
					steerAngle = 0;
					testLab = steerAngle.ToString();
				}
					
			}
			// Example: a steerAngle of 15 gives a steerInput of 0.5.
			carScript.steerInput = steerAngle/30;
		}
	}
	
	void OnGUI()
	{
		if(!mogaConnected)
		{
			if(DATA.optSteerPos == 1)
			{
				// The label is a square Screen.width/3 wide, so adding width/6 to both coordinates
				// puts the pivot at its centre.
				pivotPoint = new Vector2(Screen.width / 1.6f + Screen.width/6, Screen.height / 1.4f + Screen.width/6);
				if(DATA.optSteerMode == 3)
				{
					// RotateAroundPivot changes the GUI matrix for the GUI calls after it, so the
					// rotation must come before the label.
					GUIUtility.RotateAroundPivot(steerAngle * 3, pivotPoint);
					GUI.Label(new Rect(Screen.width / 1.6f, Screen.height / 1.4f, Screen.width / 3, Screen.width / 3), gui_wheel, wheelStyle);
				}
			}
			else
			{
				pivotPoint = new Vector2(Screen.width / 33 + Screen.width/6, Screen.height / 1.4f + Screen.width/6);
				if(DATA.optSteerMode == 3)
				{
					GUIUtility.RotateAroundPivot(steerAngle * 3, pivotPoint);
					GUI.Label(new Rect(Screen.width / 33, Screen.height / 1.4f, Screen.width / 3, Screen.width / 3), gui_wheel, wheelStyle);
				}
			}
		}
	}
}
