/*
 * Runs one level's session: a start window, a timed drive, pause, and a finish or fail screen.
 * Static flags START, PAUSE, END and FAIL carry the state, and OnGUI reads them to choose which
 * window to draw. Update advances the clock, compares cargoAmount with cargoMin to trigger fail(),
 * and tints the cargo meter. mogaSelect gives controller buttons the same actions as the window
 * buttons. finish() writes per-level records to PlayerPrefs and then either submits a score
 * through PropellerL when isProp is set or may show an interstitial; nothing in this class calls
 * it.
 */
using UnityEngine;
using System.Collections;

public class gameplayControl : MonoBehaviour {
	
	public Texture mgl_A;
	public Texture mgl_B;
	private MogaInput Input;
	
	public GameObject truckAudio;
	public GUISkin gameplaySkin;
	public Texture texureHUD;
	public Texture btn_back;
	public Texture gui_meterFrame;
	public Texture gui_meter;
	
	public int levelNum;
	public int levelType;
	public bool isProp;
	/// <summary>
	/// Cargo now on board, changed by removeCargo and addCargo; compared with cargoMin for failure
	/// and with cargoTotal for the penalty of 30 per missing unit.
	/// </summary>
	public int cargoAmount;
	public int cargoTotal;
	public int cargoMin;
	/// <summary>
	/// Recomputed every Update: red at or below cargoMin, fading toward white as cargoAmount nears
	/// cargoTotal.
	/// </summary>
	public Color meterColor;
	
	private float meterColorValue;

	/// <summary>
	/// Level time, accumulated at 1.2 times scaled frame time; records and scores add the cargo
	/// penalty to it.
	/// </summary>
	private float gameTime;
	private int minutes;
	private float seconds;
	private string secondsDisp;
	private string timeDisplay;
	private float cargoDisplay;
	private bool newRecord;

	/// <summary>
	/// These are static so other scripts can read the state without a reference, and statics keep
	/// their values across scene loads, which is why Start resets every one of them.
	/// </summary>
	[System.NonSerialized]
	public static bool START;
	[System.NonSerialized]
	public static bool PAUSE;
	[System.NonSerialized]
	public static bool END;
	[System.NonSerialized]
	public static bool FAIL;
	[System.NonSerialized]
	public static bool started;
	[System.NonSerialized]
	public static bool finished;
	/// <summary>
	/// Selects the pause-window heading: 0 for plain pause, 1 for controller connected, 2 for
	/// controller disconnected; resuming resets it to 0.
	/// </summary>
	[System.NonSerialized]
	public static int pauseMsg;
	
	/// <summary>
	/// Centred rectangle, half the screen wide and a third high, sized once with integer division;
	/// all four windows share it, so the rect GUI.Window returns carries over between them.
	/// </summary>
	private Rect windowRect = new Rect(Screen.width/4, Screen.height/3, Screen.width/2, Screen.height/3);			
	/// <summary>
	/// Set only in finish(), so it stays 0 until then; the OK actions add it to gameTime again.
	/// </summary>
	private float penalty;
	private PropellerL propScript;

	// Use this for initialization
	void Start () {
		// If no object named PROP exists, Find returns null and the GetComponent call throws.
		Input = gameObject.GetComponent(typeof (MogaInput)) as MogaInput;
		propScript = GameObject.Find("PROP").GetComponent(typeof (PropellerL)) as PropellerL;
		
		pauseMsg = 0;
		
		//textures
		mgl_A = Resources.Load("mgl_A") as Texture;
		// Loading from Resources replaces any textures assigned in the inspector.
		mgl_B = Resources.Load("mgl_B") as Texture;
		
		//set gui skin fonts
		gameplaySkin.button.fontSize = Screen.width / 34;
		// Font size scales with screen width, e.g. 1280 / 34 gives 37 after integer division.
		gameplaySkin.label.fontSize = Screen.width / 34;
		
		//to load on start of scene
		START = true;
		// START was just set true, which shows the intro window and holds back the clock, the
		// pause keys and the fail check until GO or JoystickButton0 clears it.
		PAUSE = false;
		END = false;
		FAIL = false;
		
		started = false;
		finished = false;
		
		gameTime = 0;
		minutes = 0;
		// Seeds the HUD so it reads 0:00.0 before the clock first runs.
		secondsDisp = "00.0";
		
		newRecord = false;
		
		//activates sound
		if (DATA.optMusic == 1)
		{
			// Music plays only when DATA.optMusic is 1.
			audio.volume = 0.4f;
			audio.Play();
		}
		StartCoroutine(muteSound());
		
		DirectTapPluginAndroid.Icon.Dismiss();
	}
	
	// Update is called once per frame
	void Update () {
	
		// Runs before the state checks, so a controller press that clears START or PAUSE lets the
		// clock advance in that same frame.
		mogaSelect();
		
		/* >>>>>>>>>>>>>>> NOT PAUSED */
		if ((PAUSE == false) && (END == false) && (START == false) && (FAIL == false) 
			&& (started == true) && (finished == false))
		{
			//START time counter
			gameTime += Time.deltaTime*1.2f;
			// The cast applies to gameTime before the integer division. Example: 75.34 gives
			// minutes 1, seconds 15.34, rounded to 15.3 and shown as "15.3".
			minutes = (int)gameTime / 60;
			seconds = gameTime % 60;
			seconds = Mathf.Round(seconds * 10) / 10;
			secondsDisp = seconds.ToString();
			// A whole-number float formats without decimals, so 5.0 becomes "5", then "05", then
			// "05.0".
			if(seconds<10)
				secondsDisp = "0" + secondsDisp;
			if(seconds%1==0)
				secondsDisp = secondsDisp + ".0";
		}
		
		
		
		/* >>>>>>>>>>>>> ESC - PAUSE */
		if (MogaInput.GetKey(KeyCode.Escape) && START == false)
		{				
			// GetKey stays true while held, so holding Escape keeps re-pausing; Escape only
			// pauses, and resuming needs Continue or a controller button. Time scale 0 freezes
			// scaled time and physics.
			PAUSE = true; 
			Time.timeScale = 0;
			truckAudio.SetActive(false);
		}
		
		//Moga key start
		if (MogaInput.GetKeyDown(KeyCode.JoystickButton7) && START == false)
		{
			// The controller start button toggles pause both ways.
			if (PAUSE == true)
			{
				PAUSE = false;
				Time.timeScale = 1;
				truckAudio.SetActive(true);
				pauseMsg = 0;
			}
			else
			{				
				PAUSE = true; 
				Time.timeScale = 0;
				truckAudio.SetActive(false);
			}
		}
		//Moga key end

		
		/* >>>>>>>>>>>>>>> END GAME */
		if ((cargoAmount < cargoMin) && (FAIL == false) && (START == false))
		{
			// The FAIL guard starts the coroutine only once, and the START guard keeps the check
			// off during the intro.
			FAIL = true;
			StartCoroutine(fail());
		}	
		
		// Uses <= so the meter is already red at exactly cargoMin, while failing needs strictly
		// fewer.
		if (cargoAmount <= cargoMin)
			meterColor = new Color(1,0,0,0.3f);
		else
		{
			// Example: total 10, min 6, amount 8 gives 1 - 2/4 = 0.5, so the color is (1, 0.5,
			// 0.5, 0.3).
			meterColorValue = 1 - ((float)cargoTotal - (float)cargoAmount) / ((float)cargoTotal - (float)cargoMin);
			meterColor = new Color(1,meterColorValue,meterColorValue,0.3f);
		}
	}
		
	/// <summary>
	/// Ends a run and stores this level's records; with isProp it submits the score, otherwise it
	/// may show an ad.
	/// </summary>
	public IEnumerator finish()
	{
		// Setting END first freezes the HUD time and opens the end window. The next level unlocks
		// only when lastLVL equals this level, so replaying an older level never lowers it.
		END = true;
		
		//activates next level
		if (PlayerPrefs.GetInt("lastLVL") == levelNum)
			PlayerPrefs.SetInt("lastLVL", levelNum+1);
		
		
		/* level stat records data */
		penalty = (30*(cargoTotal-cargoAmount));
		
		// A stored time of 0 means no record yet. Records are saved and compared with the penalty.
		if (PlayerPrefs.GetFloat("timeLVL"+levelNum) == 0)
		{
			//newrecord
			PlayerPrefs.SetFloat("timeLVL"+levelNum, gameTime + penalty);
			newRecord = true;
		}
		else
		{
			// Lower is better. With 2 of 10 units lost the penalty is 60, so a 95 run stores 155
			// and beats a stored 160.
			if (PlayerPrefs.GetFloat("timeLVL"+levelNum) > gameTime + penalty)
			{
				//newrecord
				PlayerPrefs.SetFloat("timeLVL"+levelNum, gameTime + penalty);
				newRecord = true;
			}
		}
		
		
		// Fewer dropped is better. Zero in both dropped and delivered means no record yet, so the
		// first finish writes the value.
		if ((PlayerPrefs.GetFloat("cgDroppedLVL"+levelNum) == 0) && 
			(PlayerPrefs.GetFloat("cgDeliveredLVL"+levelNum) == 0))
			PlayerPrefs.SetFloat("cgDroppedLVL"+levelNum, cargoTotal-cargoAmount);
		else
		{
			if (PlayerPrefs.GetFloat("cgDroppedLVL"+levelNum) > cargoTotal-cargoAmount)
				PlayerPrefs.SetFloat("cgDroppedLVL"+levelNum, cargoTotal-cargoAmount);
		}
		
		// More delivered is better, and a stored 0 is treated as no record.
		if (PlayerPrefs.GetFloat("cgDeliveredLVL"+levelNum) == 0)
			PlayerPrefs.SetFloat("cgDeliveredLVL"+levelNum, cargoAmount);
		else
		{
			if (PlayerPrefs.GetFloat("cgDeliveredLVL"+levelNum) < cargoAmount)
				PlayerPrefs.SetFloat("cgDeliveredLVL"+levelNum, cargoAmount);
		}
		
		
		/* add to propeller sdk or show interstitial */
		if (isProp)
		{
			// Time plus penalty goes to calcScore and addScore, and mState is cleared both in
			// memory and in PlayerPrefs before LaunchWithMatchResult.
			propScript.calcScore(gameTime + penalty);
			PropellerL.mState = 0;
			PlayerPrefs.SetInt("mState", 0);
			propScript.addScore(gameTime + penalty);
			PropellerSDK.LaunchWithMatchResult(PropellerL.matchResult, propScript.m_listener);
		}
		else
		{
			// Integer Random.Range excludes its max, so 9 to 12 out of 1 to 12 gives 1/3, then 8
			// to 10 out of 1 to 10 gives 3/10. Overall the full-screen ad shows 1/10 of the time
			// and the Heyzap ad 7/30.
			if (Random.Range(1,13) > 8)
			{
				if (Random.Range(1,11) > 7)
				{
					// The 0.6 s wait uses scaled time.
					yield return new WaitForSeconds(0.6f);
					ExchangerPluginAndroid.ShowFullScreen(false,false);
				}
				else
				{
					yield return new WaitForSeconds(0.6f);
					HZInterstitialAd.show("");
				}
			}
		}
	}
	
	public IEnumerator fail()
	{
		// The fail window shows at once through FAIL; only the zero-score submission waits 2 s of
		// scaled time.
		yield return new WaitForSeconds(2f);
		
		//add to propeller if propeller and score is 0
		if (isProp)
		{
			PropellerL.mState = 0;
			PlayerPrefs.SetInt("mState", 0);
			propScript.addScore(0);
			PropellerSDK.LaunchWithMatchResult(PropellerL.matchResult, propScript.m_listener);
		}
	}
	
	public void removeCargo(int amount)
	{
		// Neither method bounds the result; Update and OnGUI read the new count on the next frame.
		cargoAmount = cargoAmount - amount;
	}
	
	public void addCargo(int amount)
	{
		cargoAmount = cargoAmount + amount;
	}
		
	/// <summary>
	/// windowID matches the ids OnGUI passes: 0 start, 1 pause, 2 end, 3 fail.
	/// </summary>
	public void DoMyWindow(int windowID)
	{
		//start
		if (windowID == 0)
		{
			GUILayout.BeginHorizontal();
				// Example: min 7 of 9 gives 77.77..., which becomes 777.7, rounds to 778 and shows
				// as 77.8%.
				if (levelType == 0)
					GUILayout.Label("Deliver at least " + (Mathf.Round(((float)cargoMin / (float)cargoTotal * 100) * 10) / 10) + "% of cargo to destination");
				else
					GUILayout.Label("Take the truck out for a drive");
			GUILayout.EndHorizontal();
			GUILayout.FlexibleSpace();
			
			GUILayout.BeginHorizontal();
				// The mgl_A and mgl_B image buttons appear only with a controller, and their
				// clicks are ignored. They flank the actions mogaSelect maps to JoystickButton0
				// and JoystickButton1.
				GUILayout.FlexibleSpace();
			
				//moga
				if (TouchDetect.mogaConnected)
					GUILayout.Button(mgl_A, GUILayout.Width(Screen.height/15), GUILayout.Height(Screen.height/15));
				
				if (GUILayout.Button("GO", GUILayout.Width(Screen.width/6), GUILayout.Height(Screen.height/15)))
					START = false;
				
				GUILayout.FlexibleSpace();
				
				if (GUILayout.Button("Quit", GUILayout.Width(Screen.width/6), GUILayout.Height(Screen.height/15)))
				{
					// In prop mode, quitting submits a score of 0 instead of loading the menu.
					if (isProp == true)
					{
						PropellerL.mState = 0;
						PlayerPrefs.SetInt("mState", 0);
						propScript.addScore(0);
						PropellerSDK.LaunchWithMatchResult(PropellerL.matchResult, propScript.m_listener);
					}
					else
					{
						DATA.levelToLoad = "mainMenu";
						Application.LoadLevel(DATA.levelToLoad);
					}
				}
				
				//moga
				if (TouchDetect.mogaConnected)
					GUILayout.Button(mgl_B, GUILayout.Width(Screen.height/15), GUILayout.Height(Screen.height/15));
			GUILayout.FlexibleSpace();	
			GUILayout.EndHorizontal();
			GUILayout.FlexibleSpace();
		}
		
		//pause
		if (windowID == 1)
		{
			// Values other than 0, 1 and 2 show no heading.
			if (pauseMsg == 0)
			{
				GUILayout.BeginHorizontal();
				GUILayout.Label("Pause");
				GUILayout.EndHorizontal();
			}
			else
			{
				if (pauseMsg == 1)
				{
					GUILayout.BeginHorizontal();
					GUILayout.Label("Moga controller connected");
					GUILayout.EndHorizontal();
				}
				else
				{
					if (pauseMsg == 2)
					{
						GUILayout.BeginHorizontal();
						GUILayout.Label("Moga controller disconnected");
						GUILayout.EndHorizontal();
					}
				}
			}
			GUILayout.FlexibleSpace();
			
			GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
			
				//moga
				if (TouchDetect.mogaConnected)
					GUILayout.Button(mgl_A, GUILayout.Width(Screen.height/15), GUILayout.Height(Screen.height/15));
				
				if (GUILayout.Button("Continue", GUILayout.Width(Screen.width/6), GUILayout.Height(Screen.height/15)))
				{
					PAUSE = false; 
					Time.timeScale = 1;
					truckAudio.SetActive(true);
					pauseMsg = 0;
				}
				
				GUILayout.FlexibleSpace();
				
				if (GUILayout.Button("Quit", GUILayout.Width(Screen.width/6), GUILayout.Height(Screen.height/15)))
				{
					if (isProp == true)
					{
						PropellerL.mState = 0;
						PlayerPrefs.SetInt("mState", 0);
						propScript.addScore(0);
						PropellerSDK.LaunchWithMatchResult(PropellerL.matchResult, propScript.m_listener);
					}
					else
					{
						DATA.levelToLoad = "mainMenu";
						Application.LoadLevel(DATA.levelToLoad);
					}
				}
				
				//moga
				if (TouchDetect.mogaConnected)
					GUILayout.Button(mgl_B, GUILayout.Width(Screen.height/15), GUILayout.Height(Screen.height/15));
			GUILayout.FlexibleSpace();	
			GUILayout.EndHorizontal();
			GUILayout.FlexibleSpace();
		}
		
		
		//end
		if (windowID == 2)
		{
			GUILayout.BeginHorizontal();
			GUILayout.Label("Finish");
			GUILayout.EndHorizontal();
			GUILayout.FlexibleSpace();
			
			// The record line shows only outside prop mode.
			if (newRecord == true && isProp == false)
			{
				GUILayout.BeginHorizontal();
				GUILayout.Label("New stage record!");
				GUILayout.EndHorizontal();
			}
			else
			{
				if (isProp == true)
				{
					GUILayout.BeginHorizontal();
					GUILayout.Label("Your score: " + PropellerL.iScore);
					GUILayout.EndHorizontal();
				}
			}
			GUILayout.FlexibleSpace();
			
			GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
				
				// Next loads the scene named by the following level number and is offered only
				// below level 45.
				if (levelNum < 45 && isProp == false)
				{
					if (TouchDetect.mogaConnected)
						GUILayout.Button(mgl_A, GUILayout.Width(Screen.height/15), GUILayout.Height(Screen.height/15));
					
					if (GUILayout.Button("Next", GUILayout.Width(Screen.width/6), GUILayout.Height(Screen.height/15)))
					{
						DATA.levelToLoad = (levelNum + 1).ToString();
						Application.LoadLevel(DATA.levelToLoad);
					}
					GUILayout.FlexibleSpace();
				}

				if (GUILayout.Button("OK", GUILayout.Width(Screen.width/6), GUILayout.Height(Screen.height/15)))
				{
					if (isProp == true)
					{
						PropellerL.mState = 0;
						PlayerPrefs.SetInt("mState", 0);
						propScript.addScore(gameTime + penalty);
						PropellerSDK.LaunchWithMatchResult(PropellerL.matchResult, propScript.m_listener);
					}
					else
					{
						DATA.levelToLoad = "mainMenu";
						Application.LoadLevel(DATA.levelToLoad);
					}
				}
				
				//moga
				if (TouchDetect.mogaConnected)
					GUILayout.Button(mgl_B, GUILayout.Width(Screen.height/15), GUILayout.Height(Screen.height/15));
			GUILayout.FlexibleSpace();	
			GUILayout.EndHorizontal();
			GUILayout.FlexibleSpace();
		}
		
		//fail
		if (windowID == 3)
		{
			GUILayout.BeginHorizontal();
			GUILayout.Label("you lost too much cargo");
			GUILayout.EndHorizontal();
			GUILayout.FlexibleSpace();
			
			GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
			
				// In prop mode this row holds only flexible space, and fail() submits the zero
				// score.
				if (isProp == false)
				{
					//moga
					if (TouchDetect.mogaConnected)
						GUILayout.Button(mgl_A, GUILayout.Width(Screen.height/15), GUILayout.Height(Screen.height/15));
					
					if (GUILayout.Button("Retry", GUILayout.Width(Screen.width/6), GUILayout.Height(Screen.height/15)))
					{
						// Reloads this level's scene by its number.
						DATA.levelToLoad = levelNum.ToString();
						Application.LoadLevel(DATA.levelToLoad);
					}
					GUILayout.FlexibleSpace();
				}

				if (isProp == false)
				{
					if (GUILayout.Button("Quit", GUILayout.Width(Screen.width/6), GUILayout.Height(Screen.height/15)))
					{
						if (isProp == true)
						{
							PropellerL.mState = 0;
							PlayerPrefs.SetInt("mState", 0);
							propScript.addScore(0);
							PropellerSDK.LaunchWithMatchResult(PropellerL.matchResult, propScript.m_listener);
						} 
						else
						{
							DATA.levelToLoad = "mainMenu";
							Application.LoadLevel(DATA.levelToLoad);
						}
					}
					
					//moga
					if (TouchDetect.mogaConnected)
						GUILayout.Button(mgl_B, GUILayout.Width(Screen.height/15), GUILayout.Height(Screen.height/15));
				}
			GUILayout.FlexibleSpace();	
			GUILayout.EndHorizontal();
			GUILayout.FlexibleSpace();
		}
	}
	
	void OnGUI()
	{
		GUI.skin = gameplaySkin;
		
		// Once END is set, the string stops updating, so the finish screen keeps the final time.
		if (END == false)
			timeDisplay = minutes + ":" + secondsDisp;
		
		if (levelType == 0)
			GUI.Label(new Rect(Screen.width/2-(Screen.width/12), Screen.height/50, Screen.width/6, Screen.height/26), 
				timeDisplay);
		else
			GUI.Label(new Rect(Screen.width/2-(Screen.width/8), Screen.height/50, Screen.width/4, Screen.height/26), 
				"free ride");
		
		
		//cargo amount
		if (levelType == 0)
			GUI.Label(new Rect(Screen.width/100, Screen.height/50, Screen.width/8, Screen.height/26), 
				"Cargo: ");
		
		
		// Example: 2 missing units shows "Penalty: 60".
		if (levelType == 0)
			GUI.Label(new Rect(Screen.width-(Screen.width/4), Screen.height/50, Screen.width/4, Screen.height/26), 
				"Penalty: " + ((cargoTotal - cargoAmount) * 30));
		
		
		//meter
		if (levelType == 0)
		{
			// GUI.color tints every later draw, so it is reset to white before the frame is drawn
			// over the tinted meter.
			GUI.color = meterColor;
			GUI.Box(new Rect(Screen.width/100, Screen.height/22, Screen.width/5, Screen.width/40), gui_meter, gameplaySkin.box); 
			GUI.color = new Color(1,1,1,1);
			GUI.Box(new Rect(Screen.width/100, Screen.height/22, Screen.width/5, Screen.width/40), gui_meterFrame, gameplaySkin.box); 
		}
		
		
		//windows
		if (START == true)
			windowRect = GUI.Window(0, windowRect, DoMyWindow, "");
		
		// As with START, each set flag draws its window; the end window is skipped in prop mode.
		if (PAUSE == true)
			windowRect = GUI.Window(1, windowRect, DoMyWindow, "");
		
		if (END == true && isProp == false)
			windowRect = GUI.Window(2, windowRect, DoMyWindow, "");
		
		if (FAIL == true)
			windowRect = GUI.Window(3, windowRect, DoMyWindow, "");
	}
	
	public IEnumerator muteSound()
	{
		// Disables the object named Audio for 0.4 s of scaled time; Find must succeed or the call
		// throws.
		GameObject carAudio = GameObject.Find("Audio");
		carAudio.SetActive(false);
		
		yield return new WaitForSeconds(0.4f);
		
		carAudio.SetActive(true);
	}
	
	void OnApplicationQuit()
	{
	}
	
	public void mogaSelect()
	{
		// Acts only with a controller. JoystickButton0 confirms (GO, Continue, Next, Retry) and
		// JoystickButton1 quits or accepts, depending on the current flag.
		if (TouchDetect.mogaConnected)
		{
			if (START == true)
			{
				if (MogaInput.GetKeyDown(KeyCode.JoystickButton0))
					START = false;
				
				if (MogaInput.GetKeyDown(KeyCode.JoystickButton1))
				{
					if (isProp == true)
					{
						PropellerL.mState = 0;
						PlayerPrefs.SetInt("mState", 0);
						propScript.addScore(0);
						PropellerSDK.LaunchWithMatchResult(PropellerL.matchResult, propScript.m_listener);
					}
					else
					{
						DATA.levelToLoad = "mainMenu";
						Application.LoadLevel(DATA.levelToLoad);
					}
				}
			}
			
			if (PAUSE == true)
			{
				if (MogaInput.GetKeyDown(KeyCode.JoystickButton0))
				{
					PAUSE = false; 
					Time.timeScale = 1;
					truckAudio.SetActive(true);
					pauseMsg = 0;
				}
				
				if (MogaInput.GetKeyDown(KeyCode.JoystickButton1))
				{
					if (isProp == true)
					{
						PropellerL.mState = 0;
						PlayerPrefs.SetInt("mState", 0);
						propScript.addScore(0);
						PropellerSDK.LaunchWithMatchResult(PropellerL.matchResult, propScript.m_listener);
					}
					else
					{
						DATA.levelToLoad = "mainMenu";
						Application.LoadLevel(DATA.levelToLoad);
					}
				}
			}
			
			if (END == true)
			{
				// Same limits as the Next button: below level 45 and outside prop mode.
				if (MogaInput.GetKeyDown(KeyCode.JoystickButton0) && levelNum < 45 && isProp == false)
				{
					DATA.levelToLoad = (levelNum + 1).ToString();
					Application.LoadLevel(DATA.levelToLoad);
				}

				if (MogaInput.GetKeyDown(KeyCode.JoystickButton1))
				{
					if (isProp == true)
					{
						PropellerL.mState = 0;
						PlayerPrefs.SetInt("mState", 0);
						// Submits time plus penalty, like the OK button.
						propScript.addScore(gameTime + penalty);
						PropellerSDK.LaunchWithMatchResult(PropellerL.matchResult, propScript.m_listener);
					}
					else
					{
						DATA.levelToLoad = "mainMenu";
						Application.LoadLevel(DATA.levelToLoad);
					}
				}
			}
			
			if (FAIL == true)
			{
				// Same as the Retry button: no retry in tournament play.
				if (MogaInput.GetKeyDown(KeyCode.JoystickButton0) && isProp == false)
				{
					DATA.levelToLoad = levelNum.ToString();
					Application.LoadLevel(DATA.levelToLoad);
				}

				if (MogaInput.GetKeyDown(KeyCode.JoystickButton1))
				{
					if (isProp == true)
					{
						PropellerL.mState = 0;
						PlayerPrefs.SetInt("mState", 0);
						propScript.addScore(0);
						PropellerSDK.LaunchWithMatchResult(PropellerL.matchResult, propScript.m_listener);
					}
					else
					{
						DATA.levelToLoad = "mainMenu";
						Application.LoadLevel(DATA.levelToLoad);
					}
				}
			}
		}
	}
}
