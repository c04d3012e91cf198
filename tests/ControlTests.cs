/*
 * Drives the truck from buttons, tilt and drags and checks the inputs CarControl ends up with.
 * Each part builds a level with Go, sets Input for one frame or a run of 0.02 s frames, and reads
 * the truck. Unload clears the scene so the same test can rebuild it under other DATA options.
 */
using UnityEngine;
using Xunit;

public class ControlTests : Host {
	static Rect Inset (string button) {
		return GameObject.Find(button).GetComponent<GUITexture>().pixelInset;
	}

	static bool Shown (string button) {
		return GameObject.Find(button).GetComponent<GUITexture>().enabled;
	}

	[Fact]
	public void ButtonsSitPerSteerPositionAndTheForwardButtonDrives () {
		Go();
		// On the default 800 by 480 screen (half width 400), -390 puts a 100 px button 10 px in
		// from the left edge. The up button sits 110 px above the down button.
		Assert.Equal(new Rect(-390, -230, 100, 100), Inset("GUIdown"));
		Assert.Equal(new Rect(-390, -120, 100, 100), Inset("GUIup"));
		Assert.Equal(new Rect(180, -230, 100, 100), Inset("GUIleft"));
		Assert.Equal(new Rect(290, -230, 100, 100), Inset("GUIright"));
		// The default steer mode 3 hides the steer buttons. Below, mode 2 shows them and steer
		// position 2 mirrors the layout.
		Assert.False(Shown("GUIleft") || Shown("GUIright"));
		Input.touches = new Touch[] { Scenes.Hold("GUIup") };
		Engine.Frame(0.02f);
		Assert.Equal(1, Truck.motorInput);
		Assert.Equal(1, Truck.gearInput);
		Assert.Equal(0, Truck.brakeInput);
		
		Unload();
		DATA.optSteerPos = 2;
		DATA.optSteerMode = 2;
		Go();
		Assert.Equal(new Rect(290, -230, 100, 100), Inset("GUIdown"));
		Assert.Equal(new Rect(290, -120, 100, 100), Inset("GUIup"));
		Assert.Equal(new Rect(-390, -230, 100, 100), Inset("GUIleft"));
		Assert.Equal(new Rect(-290, -230, 100, 100), Inset("GUIright"));
		Assert.True(Shown("GUIleft") && Shown("GUIright"));
	}

	[Fact]
	public void NarrowScreensKeepTheButtonsSize () {
		Screen.width = 480;
		Screen.height = 320;
		Go();
		// At 480 by 320 the 10 px margin holds (-240 + 10, -160 + 10), but the up button now sits
		// right on the down button, with no gap.
		Assert.Equal(new Rect(-230, -150, 100, 100), Inset("GUIdown"));
		Assert.Equal(new Rect(-230, -50, 100, 100), Inset("GUIup"));
		Assert.Equal(new Rect(20, -150, 100, 100), Inset("GUIleft"));
	}

	[Fact]
	public void BackwardBrakesUntilTheWheelSlowsThenReversesAndFinishHoldsTheBrake () {
		Go();
		WheelCollider wheel = GameObject.Find("WheelRL").GetComponent<WheelCollider>();
		Input.touches = new Touch[] { Scenes.Hold("GUIdown") };
		// Holding backward while the rear wheel turns forward at 20 rpm brakes; at 5 rpm it shifts
		// into reverse and drives. Holding forward mirrors this for negative rpm.
		wheel.rpm = 20;
		Engine.Frame(0.02f);
		Assert.Equal(new[] { 0f, 1f, 1f }, new[] { Truck.motorInput, Truck.brakeInput, Truck.gearInput });
		wheel.rpm = 5;
		Engine.Frame(0.02f);
		Assert.Equal(new[] { 1f, 0f, -1f }, new[] { Truck.motorInput, Truck.brakeInput, Truck.gearInput });
		Input.touches = new Touch[] { Scenes.Hold("GUIup") };
		wheel.rpm = -20;
		Engine.Frame(0.02f);
		Assert.Equal(new[] { 0f, 1f, -1f }, new[] { Truck.motorInput, Truck.brakeInput, Truck.gearInput });
		wheel.rpm = -5;
		Engine.Frame(0.02f);
		Assert.Equal(new[] { 1f, 0f, 1f }, new[] { Truck.motorInput, Truck.brakeInput, Truck.gearInput });
		Scenes.Trigger("finish", "OnTriggerEnter");
		Engine.Frame(0.02f);
		Assert.Equal(new[] { 0f, 1f }, new[] { Truck.motorInput, Truck.brakeInput });
		Assert.False(Truck.readUserInput);
	}

	static Touch Drag (float x) {
		Touch touch = new Touch();
		touch.phase = TouchPhase.Moved;
		touch.position = new Vector2(700, 100);
		touch.deltaPosition = new Vector2(x, 0);
		return touch;
	}

	[Theory]
	[InlineData(1, 0.7f, 0.04f, 6)]
	[InlineData(2, 1f, 0.06f, 5)]
	[InlineData(3, 1.3f, 0.08f, 4)]
	public void SteeringByTiltButtonsOrWheelAtEachSensitivity (int sensitivity, float tilt, float step, float drag) {
		DATA.optSteerSensitivity = sensitivity;
		DATA.optSteerMode = 1;
		Go();
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Engine.Frame(0.02f);
		Assert.Equal(0.5f * tilt, Truck.steerInput, 4);
		// A tilt of -2 is clamped to -1, and a tilt of 0.1 then yields 0.
		Input.acceleration = new Vector3(-2, 0, 0);
		Engine.Frame(0.02f);
		Assert.Equal(-1, Truck.steerInput);
		Input.acceleration = new Vector3(0.1f, 0, 0);
		Engine.Frame(0.02f);
		Assert.Equal(0, Truck.steerInput);
		
		Unload();
		DATA.optSteerMode = 2;
		Go();
		Input.touches = new Touch[] { Scenes.Hold("GUIright") };
		// Run(0.1f) is five frames, so the held button adds five steps. One frame without a finger
		// takes one step back off.
		Run(0.1f);
		Assert.Equal(5 * step, Truck.steerInput, 4);
		Input.touches = new Touch[0];
		Engine.Frame(0.02f);
		Assert.Equal(4 * step, Truck.steerInput, 4);
		
		Unload();
		DATA.optSteerMode = 3;
		Go();
		Input.touches = new Touch[] { Drag(10) };
		Engine.Frame(0.02f);
		// At sensitivity 2 a 10 px drag gives 10 / 5 = 2, so the steering reads 2 / 30 and the
		// drawn wheel turns 3 * 2 = 6.
		Assert.Equal(10 / drag / 30, Truck.steerInput, 4);
		Assert.Equal(3 * 10 / drag, GUI.rotation, 3);
	}

	[Fact]
	public void TheWheelOvershootsOnceIsClampedAndRecentresWithoutAFinger () {
		Go();
		Input.touches = new Touch[] { Drag(60) };
		// Three frames of 60 px at the default divisor 5 add 12 each: 36 / 30 = 1.2, past full
		// lock for one frame.
		Run(0.06f);
		Assert.Equal(1.2f, Truck.steerInput, 4);
		Engine.Frame(0.02f);
		Assert.Equal(29.9f / 30, Truck.steerInput, 4);
		Input.touches = new Touch[] { Drag(60), Drag(60) };
		Engine.Frame(0.02f);
		Assert.Equal(28.9f / 30, Truck.steerInput, 4);
		Input.touches = new Touch[0];
		// Run(0.56f) is 28 frames of 1/30 each, taking 28.9 down to 0.9 thirtieths. The next frame
		// stops at 0 rather than passing it.
		Run(0.56f);
		Assert.Equal(0.9f / 30, Truck.steerInput, 4);
		Engine.Frame(0.02f);
		Assert.Equal(0, Truck.steerInput);
	}

	[Fact]
	public void GripFollowsTheTruckAndQuickSteerTakesRawTilt () {
		Go();
		Assert.Equal(0.94f, Truck.rearSidewaysGrip);
		Unload();
		Level();
		GameObject.Find("truck").name = "F700";
		Engine.Frame(0.02f);
		Assert.Equal(0.88f, GameObject.Find("F700").GetComponent<CarControl>().rearSidewaysGrip);
		quickSteer quick = new GameObject("quick").AddComponent<quickSteer>();
		quick.carScript = quick.gameObject.AddComponent<CarControl>();
		// quickSteer takes the tilt without the sensitivity factor, so -0.3 arrives unchanged,
		// while 0.1 still gives 0.
		Input.acceleration = new Vector3(-0.3f, 0, 0);
		Engine.Frame(0.02f);
		Assert.Equal(-0.3f, quick.carScript.steerInput);
		Input.acceleration = new Vector3(0.1f, 0, 0);
		Engine.Frame(0.02f);
		Assert.Equal(0, quick.carScript.steerInput);
	}
}
