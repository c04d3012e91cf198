// Stand-in for the MOGA controller plugin (a device), not the plugin: the key and axis tables are
// filled for real; the pad itself (connected, hardware version, buttons held, axis values) is set
// by the host or a test.
using System.Collections.Generic;
using UnityEngine;

public enum MogaKeyCode { A, B, X, Y, L1, R1, Select, Start, ThumbLeft, ThumbRight, L2, R2, Up, Down, Left, Right }

public enum MogaAxis { LX, LY, RX, RY, LTrigger, RTrigger }

public static class MogaControllerState {
	public const int Connected = 1;
}

public static class MogaVersion {
	public const int MOGA_HARDWARE_V_1_0_BETA = 0;
	public const int MOGA_HARDWARE_V1 = 1;
}

public class MogaInput : MonoBehaviour {
	// The pad, set by the host.
	public static bool connected;
	public static int version;
	public static readonly Dictionary<MogaAxis, float> axes = new Dictionary<MogaAxis, float>();
	static readonly HashSet<MogaKeyCode> held = new HashSet<MogaKeyCode>();
	static readonly Dictionary<MogaKeyCode, int> changed = new Dictionary<MogaKeyCode, int>();

	static readonly Dictionary<KeyCode, MogaKeyCode> keyTable = new Dictionary<KeyCode, MogaKeyCode>();
	static readonly Dictionary<string, MogaAxis> axisTable = new Dictionary<string, MogaAxis>();

	/// <summary>
	/// Host side: holds or lets go of a pad button from the next frame on.
	/// </summary>
	public static void SetButton (MogaKeyCode button, bool down) {
		if (down ? held.Add(button) : held.Remove(button))
			changed[button] = Time.frameCount + 1;
	}

	public static void RegisterInputKey (KeyCode key, MogaKeyCode button) {
		keyTable[key] = button;
	}

	public static void RegisterInputAxis (string name, MogaAxis axis) {
		axisTable[name] = axis;
	}

	public static int GetControllerState () {
		return connected ? MogaControllerState.Connected : 0;
	}

	public static int GetControllerSupportedVersion () {
		return version;
	}

	public static Touch[] touches {
		get { return Input.touches; }
	}

	public static Vector3 acceleration {
		get { return Input.acceleration; }
	}

	/// <summary>
	/// While connected a registered key answers from the pad; any other passes through to Input.
	/// </summary>
	public static bool GetKey (KeyCode key) {
		MogaKeyCode button;
		return Pad(key, out button) ? held.Contains(button) : Input.GetKey(key);
	}

	public static bool GetKeyDown (KeyCode key) {
		MogaKeyCode button;
		return Pad(key, out button) ? held.Contains(button) && ChangedNow(button) : Input.GetKeyDown(key);
	}

	public static bool GetKeyUp (KeyCode key) {
		MogaKeyCode button;
		return Pad(key, out button) ? !held.Contains(button) && ChangedNow(button) : Input.GetKeyUp(key);
	}

	public static float GetAxis (string name) {
		MogaAxis axis;
		float value;
		return connected && axisTable.TryGetValue(name, out axis) && axes.TryGetValue(axis, out value) ? value : 0;
	}

	static bool Pad (KeyCode key, out MogaKeyCode button) {
		button = MogaKeyCode.A;
		return connected && keyTable.TryGetValue(key, out button);
	}

	static bool ChangedNow (MogaKeyCode button) {
		int frame;
		return changed.TryGetValue(button, out frame) && frame == Time.frameCount;
	}
}
