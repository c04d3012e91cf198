/*
 * Drives a level and the menu scripts through the pad input class. The connection flag, version,
 * axes and buttons are set between frames, and the scripts' statics and GUI are read afterwards.
 * Push holds a button down for exactly one frame.
 */
using UnityEngine;
using Xunit;

public class PadTests : Host {
	static void Push (MogaKeyCode button) {
		MogaInput.SetButton(button, true);
		Engine.Frame(0.02f);
		MogaInput.SetButton(button, false);
	}

	[Fact]
	public void AConnectedPadDrivesAndSteersTheTruckAndHidesTheTouchButtons () {
		MogaInput.connected = true;
		MogaInput.axes.Clear();
		Level();
		Engine.Frame(0.02f);
		Push(MogaKeyCode.A);
		Assert.False(gameplayControl.START || gameplayControl.PAUSE);
		Assert.False(GameObject.Find("GUIup").GetComponent<GUITexture>().enabled);
		MogaInput.axes[MogaAxis.RY] = -0.5f;
		MogaInput.axes[MogaAxis.LX] = -0.5f;
		Engine.Frame(0.02f);
		Assert.Equal(1, Truck.motorInput);
		// Both axes at -0.5 give full motor input and a steer of -0.06, the same as one frame of a
		// steer button at the default sensitivity.
		Assert.Equal(-0.06f, Truck.steerInput, 4);
		MogaInput.axes[MogaAxis.RY] = 0;
		MogaInput.SetButton(MogaKeyCode.L2, true);
		Run(0.04f);
		MogaInput.SetButton(MogaKeyCode.L2, false);
		Assert.Equal(-1, Truck.gearInput);
	}

	[Fact]
	public void MenuScriptsPollTheConnectionAndModelAndReadTheDpadAndRightStick () {
		GameObject menu = new GameObject("menu");
		menu.AddComponent<mogaInfo>();
		mogaControls controls = menu.AddComponent<mogaControls>();
		MogaInput.connected = true;
		MogaInput.version = MogaVersion.MOGA_HARDWARE_V1;
		Engine.Frame(0.02f);
		Assert.True(mogaInfo.mogaConnected);
		Assert.Equal(2, mogaInfo.mogaType);
		MogaInput.version = MogaVersion.MOGA_HARDWARE_V_1_0_BETA;
		// Run(0.98f) is 49 frames. The version change shows only on the 50th frame after the first
		// read, one second later.
		Run(0.98f);
		Assert.Equal(2, mogaInfo.mogaType);
		Engine.Frame(0.02f);
		Assert.Equal(1, mogaInfo.mogaType);
		
		Push(MogaKeyCode.Up);
		Assert.True(controls.FW);
		Engine.Frame(0.02f);
		Assert.False(controls.FW);
		MogaInput.axes[MogaAxis.RX] = -0.5f;
		Engine.Frame(0.02f);
		Assert.True(controls.TL && !controls.TR);
		MogaInput.axes[MogaAxis.RX] = 0.1f;
		MogaInput.connected = false;
		// Run(2.92f) is 146 frames with mogaConnected still true; the 147th frame reports the
		// loss.
		Run(2.92f);
		Assert.True(mogaInfo.mogaConnected);
		Engine.Frame(0.02f);
		Assert.False(mogaInfo.mogaConnected);
		Assert.True(controls.TL);
	}

	[Fact]
	public void ConnectingOrLosingThePadPausesWithItsMessageAndThePadAnswersTheDialogs () {
		Level();
		Engine.Frame(0.02f);
		MogaInput.connected = true;
		Engine.Frame(0.02f);
		// Connecting during play, before the game has started, does not pause the level.
		Assert.False(gameplayControl.PAUSE);
		Push(MogaKeyCode.A);
		MogaInput.connected = false;
		Engine.Frame(0.02f);
		// Losing the pad once play has started shows its message and stops time. Reconnecting
		// shows the other message, and Start resumes.
		Assert.Contains("Moga controller disconnected", GUI.texts);
		Assert.Equal(0, Time.timeScale);
		MogaInput.connected = true;
		Engine.Frame(0.02f);
		Assert.Contains("Moga controller connected", GUI.texts);
		Push(MogaKeyCode.Start);
		Assert.False(gameplayControl.PAUSE);
		Assert.Equal(1, Time.timeScale);
		Push(MogaKeyCode.Start);
		Assert.Contains("Pause", GUI.texts);
		Push(MogaKeyCode.A);
		Assert.False(gameplayControl.PAUSE);
		
		Scenes.Trigger("finish", "OnTriggerEnter");
		Engine.Frame(0.02f);
		Push(MogaKeyCode.A);
		// The pad answers both end dialogs: the finish dialog loads level 2, and the fail dialog
		// returns to the main menu.
		Assert.Equal("2", Application.loadedLevelName);
		Level();
		Engine.Frame(0.02f);
		Push(MogaKeyCode.A);
		for (int i = 0; i < 3; i++)
			Scenes.Trigger("crate" + i, "OnTriggerExit");
		Engine.Frame(0.02f);
		Push(MogaKeyCode.B);
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}
}
