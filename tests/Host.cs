using System;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty engine with no pad.
/// </summary>
public abstract class Host {
	protected Host () {
		Engine.Reset();
		Screen.width = 800;
		Screen.height = 480;
		MogaInput.connected = false;
	}

	/// <summary>
	/// Runs frames of 0.02 s for that long.
	/// </summary>
	protected static void Run (float seconds) {
		for (float t = 0; t < seconds - 1e-4f; t += 0.02f)
			Engine.Frame(0.02f);
	}
}
