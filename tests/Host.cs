using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty engine with no pad and the default settings.
/// </summary>
public abstract class Host {
	protected Host () {
		Engine.Reset();
		Screen.width = 800;
		Screen.height = 480;
		MogaInput.connected = false;
		DATA.optMusic = 1;
		DATA.optSteerMode = 3;
		DATA.optSteerSensitivity = 2;
		DATA.optSteerPos = 1;
	}

	/// <summary>
	/// Builds level 1 (20 cargo, at least 10) as the example does.
	/// </summary>
	protected static gameplayControl Level (int levelType = 0, bool isProp = false) {
		return Scenes.Level(1, levelType, isProp);
	}

	protected static CarControl Truck {
		get { return GameObject.Find("truck").GetComponent<CarControl>(); }
	}

	/// <summary>
	/// The level after its first frame, with GO clicked.
	/// </summary>
	protected static gameplayControl Go (bool isProp = false) {
		gameplayControl control = Level(0, isProp);
		Engine.Frame(0.02f);
		GUI.Click("GO");
		Engine.Frame(0.02f);
		return control;
	}

	/// <summary>
	/// Takes the level's objects out of the scene, as loading another level does.
	/// </summary>
	protected static void Unload () {
		Application.LoadLevel("");
		Engine.Frame(0.02f);
	}

	protected static void Press (KeyCode key) {
		Input.SetKey(key, true);
		Engine.Frame(0.02f);
		Input.SetKey(key, false);
	}

	protected static void Click (string button) {
		GUI.Click(button);
		Engine.Frame(0.02f);
	}

	/// <summary>
	/// What the stand-ins print while the action runs.
	/// </summary>
	protected static string Printed (Action action) {
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try {
			action();
		} finally {
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	protected static void AssertNear (Vector3 expected, Vector3 actual) {
		Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected.x + "," + expected.y + "," + expected.z + " got " + actual.x + "," + actual.y + "," + actual.z);
	}

	/// <summary>
	/// Runs frames of 0.02 s for that long.
	/// </summary>
	protected static void Run (float seconds) {
		for (float t = 0; t < seconds - 1e-4f; t += 0.02f)
			Engine.Frame(0.02f);
	}
}
