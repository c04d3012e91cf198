// Stand-in for the engine's UnityEngine API, not the engine: the immediate-mode GUI records what
// the current OnGUI pass draws for the host to read, and GUITexture places and hit-tests its inset.
using System.Collections.Generic;

namespace UnityEngine {

public static class GUI {
	public delegate void WindowFunction (int id);

	public static GUISkin skin;
	public static Color color;
	// What this frame's OnGUI pass drew: texts in order, open window ids, the last rotation.
	public static readonly List<string> texts = new List<string>();
	public static readonly List<int> windows = new List<int>();
	public static float rotation;
	internal static string clicked;

	/// <summary>
	/// The host clicks the button with that text in the next OnGUI pass.
	/// </summary>
	public static void Click (string text) {
		clicked = text;
	}

	public static void Label (Rect position, string text) {
		texts.Add(text);
	}

	public static void Label (Rect position, Texture image, GUIStyle style) {
	}

	public static void Box (Rect position, Texture image, GUIStyle style) {
	}

	/// <summary>
	/// Calls the window's function at once.
	/// </summary>
	public static Rect Window (int id, Rect clientRect, WindowFunction func, string text) {
		windows.Add(id);
		func(id);
		return clientRect;
	}
}

public static class GUILayout {
	public static void Label (string text) {
		GUI.texts.Add(text);
	}

	/// <summary>
	/// True, once, when the host has clicked the button with this text.
	/// </summary>
	public static bool Button (string text, params GUILayoutOption[] options) {
		GUI.texts.Add(text);
		if (GUI.clicked != text)
			return false;
		GUI.clicked = null;
		return true;
	}

	public static bool Button (Texture image, params GUILayoutOption[] options) {
		return false;
	}

	public static void BeginHorizontal () {
	}

	public static void EndHorizontal () {
	}

	public static void FlexibleSpace () {
	}

	public static GUILayoutOption Width (float width) {
		return new GUILayoutOption();
	}

	public static GUILayoutOption Height (float height) {
		return new GUILayoutOption();
	}
}

public sealed class GUILayoutOption {
}

public class GUIStyle {
	public int fontSize;
}

public class GUISkin : Object {
	public GUIStyle label = new GUIStyle();
	public GUIStyle button = new GUIStyle();
	public GUIStyle box = new GUIStyle();
}

public static class GUIUtility {
	public static void RotateAroundPivot (float angle, Vector2 pivotPoint) {
		GUI.rotation = angle;
	}
}

public class GUITexture : Behaviour {
	public Rect pixelInset;
	public Color color;

	/// <summary>
	/// The inset is placed at the object's position read as a fraction of the screen.
	/// </summary>
	public bool HitTest (Vector3 screenPosition) {
		Rect placed = pixelInset;
		placed.x += transform.position.x * Screen.width;
		placed.y += transform.position.y * Screen.height;
		return placed.Contains(screenPosition);
	}
}
}
