// Stand-in for the engine's UnityEngine API, not the engine: the frame loop that the host drives,
// time, screen, input, level loading, saved settings and web requests.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine {

/// <summary>
/// The host's side: the scene's objects and the frames. Scenes are not written; the host builds
/// each level's objects in code after a LoadLevel.
/// </summary>
public static class Engine {
	internal static readonly List<GameObject> scene = new List<GameObject>();

	/// <summary>
	/// Runs one frame of the given length: Start where not yet called, FixedUpdate, Update,
	/// coroutines, LateUpdate, OnPreCull on cameras and OnGUI, then a level load asked for.
	/// </summary>
	public static void Frame (float seconds) {
		Time.frameCount++;
		Time.deltaTime = seconds * Time.timeScale;
		foreach (MonoBehaviour b in Scripts())
			if (Live(b) && !b.started) {
				b.started = true;
				b.Call("Start");
			}
		Send("FixedUpdate");
		Send("Update");
		foreach (MonoBehaviour b in Scripts())
			if (b.gameObject.activeSelf)
				b.Resume();
		Send("LateUpdate");
		foreach (MonoBehaviour b in Scripts())
			if (Live(b) && b.camera)
				b.Call("OnPreCull");
		GUI.texts.Clear();
		GUI.windows.Clear();
		GUI.rotation = 0;
		Send("OnGUI");
		GUI.clicked = null;
		if (Application.loading)
			scene.RemoveAll(g => !g.keep);
		Application.loading = false;
	}

	/// <summary>
	/// Starts afresh: no objects, no saved settings, no input, time running.
	/// </summary>
	public static void Reset () {
		scene.Clear();
		PlayerPrefs.DeleteAll();
		Input.Reset();
		Time.timeScale = 1;
		Application.loadedLevelName = "";
	}

	/// <summary>
	/// As in the engine, a script's exception is printed and the frame goes on; a coroutine stops.
	/// </summary>
	internal static void Log (System.Exception e) {
		System.Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
	}

	static List<MonoBehaviour> Scripts () {
		return scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
	}

	static bool Live (MonoBehaviour b) {
		return b.enabled && b.gameObject.activeSelf && scene.Contains(b.gameObject);
	}

	static void Send (string message) {
		foreach (MonoBehaviour b in Scripts())
			if (Live(b))
				b.Call(message);
	}
}

public static class Time {
	public static float deltaTime;
	public static float timeScale = 1;
	public static int frameCount;
}

public enum ScreenOrientation { Unknown, Landscape }

public static class Screen {
	public static int width = 800;
	public static int height = 480;
	public static ScreenOrientation orientation;
}

public enum TouchPhase { Began, Moved, Stationary }

public struct Touch {
	public TouchPhase phase;
	public Vector2 position;
	public Vector2 deltaPosition;
}

public enum KeyCode {
	Escape,
	JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4, JoystickButton5,
	JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9, JoystickButton10, JoystickButton11,
	JoystickButton12, JoystickButton13, JoystickButton14, JoystickButton15
}

/// <summary>
/// The host sets the tilt, the touches and the keys held.
/// </summary>
public static class Input {
	public static Vector3 acceleration;
	public static Touch[] touches = new Touch[0];
	static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
	static readonly Dictionary<KeyCode, int> changed = new Dictionary<KeyCode, int>();

	/// <summary>
	/// Holds or lets go of a key from the next frame on.
	/// </summary>
	public static void SetKey (KeyCode key, bool down) {
		if (down ? held.Add(key) : held.Remove(key))
			changed[key] = Time.frameCount + 1;
	}

	public static bool GetKey (KeyCode key) {
		return held.Contains(key);
	}

	public static bool GetKeyDown (KeyCode key) {
		return GetKey(key) && ChangedNow(key);
	}

	public static bool GetKeyUp (KeyCode key) {
		return !GetKey(key) && ChangedNow(key);
	}

	static bool ChangedNow (KeyCode key) {
		int frame;
		return changed.TryGetValue(key, out frame) && frame == Time.frameCount;
	}

	internal static void Reset () {
		held.Clear();
		changed.Clear();
		touches = new Touch[0];
		acceleration = Vector3.zero;
	}
}

public static class Application {
	public static string loadedLevelName = "";
	internal static bool loading;

	public static bool isEditor {
		get { return false; }
	}

	/// <summary>
	/// At the end of this frame every object not kept by DontDestroyOnLoad leaves the scene.
	/// </summary>
	public static void LoadLevel (string name) {
		loadedLevelName = name;
		loading = true;
	}

	/// <summary>
	/// There is no renderer: writes an empty placeholder file of that name.
	/// </summary>
	public static void CaptureScreenshot (string filename) {
		File.WriteAllBytes(filename, new byte[0]);
	}
}

/// <summary>
/// Kept in memory; ints and floats apart, so GetInt of a float key gives the default.
/// </summary>
public static class PlayerPrefs {
	static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
	static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

	public static int GetInt (string key) {
		int value;
		ints.TryGetValue(key, out value);
		return value;
	}

	public static void SetInt (string key, int value) {
		floats.Remove(key);
		ints[key] = value;
	}

	public static float GetFloat (string key) {
		float value;
		floats.TryGetValue(key, out value);
		return value;
	}

	public static void SetFloat (string key, float value) {
		ints.Remove(key);
		floats[key] = value;
	}

	public static void DeleteAll () {
		ints.Clear();
		floats.Clear();
	}
}

public static class Resources {
	/// <summary>
	/// No art ships: a blank texture placeholder of that name.
	/// </summary>
	public static Object Load (string path) {
		return new Texture { name = path };
	}
}

/// <summary>
/// A real HTTP GET through HttpClient, so its proxy setting applies.
/// </summary>
public class WWW {
	readonly Task<string> request;

	public WWW (string url) {
		request = new HttpClient().GetStringAsync(url);
	}

	public bool isDone {
		get { return request.IsCompleted; }
	}

	public string text {
		get { return request.IsCompletedSuccessfully ? request.Result : ""; }
	}

	public string error {
		get { return request.IsFaulted ? request.Exception.InnerException.Message : null; }
	}
}
}
