// Stand-in for the engine's UnityEngine API, not the engine: objects, components and the scripts'
// base class. The host (example/ or a test) builds the scene's objects and runs frames through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class Object {
	public string name;

	public static implicit operator bool (Object o) {
		return o != null;
	}

	/// <summary>
	/// Keeps the target's object in the scene when a level is loaded.
	/// </summary>
	public static void DontDestroyOnLoad (Object target) {
		GameObject go = target as GameObject ?? ((Component)target).gameObject;
		go.keep = true;
	}
}

public sealed class GameObject : Object {
	public string tag = "Untagged";
	internal bool keep;
	bool active = true;
	internal readonly List<Component> components = new List<Component>();

	/// <summary>
	/// Joins the scene at once, with its Transform.
	/// </summary>
	public GameObject (string name) {
		this.name = name;
		AddComponent(typeof(Transform));
		Engine.scene.Add(this);
	}

	public Transform transform {
		get { return (Transform)components[0]; }
	}

	public bool activeSelf {
		get { return active; }
	}

	public void SetActive (bool value) {
		active = value;
	}

	/// <summary>
	/// Finds the class by name in the loaded assemblies, as the engine does.
	/// </summary>
	public Component AddComponent (string className) {
		foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
			Type t = a.GetType(className);
			if (t != null && t.IsSubclassOf(typeof(Component)))
				return AddComponent(t);
		}
		return null;
	}

	/// <summary>
	/// Calls the new script's Awake at once.
	/// </summary>
	public Component AddComponent (Type componentType) {
		Component c = (Component)Activator.CreateInstance(componentType);
		c.gameObject = this;
		components.Add(c);
		if (c is MonoBehaviour && active)
			((MonoBehaviour)c).Call("Awake");
		return c;
	}

	public T AddComponent<T> () where T : Component {
		return (T)AddComponent(typeof(T));
	}

	public Component GetComponent (Type type) {
		return components.Find(type.IsInstanceOfType);
	}

	public Component GetComponent (string type) {
		return components.Find(c => c.GetType().Name == type);
	}

	public T GetComponent<T> () where T : Component {
		return (T)GetComponent(typeof(T));
	}

	/// <summary>
	/// Calls the method of that name on each script of this object, as the physics engine does
	/// for OnTriggerEnter and OnTriggerExit.
	/// </summary>
	public void SendMessage (string methodName, object value) {
		foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
			b.Call(methodName, value);
	}

	public static GameObject Find (string name) {
		return Engine.scene.Find(g => g.active && g.name == name);
	}

	public static GameObject FindGameObjectWithTag (string tag) {
		return Engine.scene.Find(g => g.active && g.tag == tag);
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }

	public Transform transform {
		get { return gameObject.transform; }
	}

	public string tag {
		get { return gameObject.tag; }
	}

	public bool active {
		get { return gameObject.activeSelf; }
		set { gameObject.SetActive(value); }
	}

	public GUITexture guiTexture {
		get { return gameObject.GetComponent<GUITexture>(); }
	}

	public Rigidbody rigidbody {
		get { return gameObject.GetComponent<Rigidbody>(); }
	}

	public ParticleSystem particleSystem {
		get { return gameObject.GetComponent<ParticleSystem>(); }
	}

	public Camera camera {
		get { return gameObject.GetComponent<Camera>(); }
	}

	public AudioSource audio {
		get { return gameObject.GetComponent<AudioSource>(); }
	}
}

public class Behaviour : Component {
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour {
	internal bool started;
	internal readonly List<Coroutine> routines = new List<Coroutine>();

	/// <summary>
	/// Runs the routine to its first yield at once; the engine resumes it each frame after Update.
	/// </summary>
	public void StartCoroutine (IEnumerator routine) {
		Coroutine c = new Coroutine(routine);
		if (c.Step())
			routines.Add(c);
	}

	public void InvokeRepeating (string methodName, float time, float repeatRate) {
		StartCoroutine(Repeat(methodName, time, repeatRate));
	}

	IEnumerator Repeat (string methodName, float time, float repeatRate) {
		yield return new WaitForSeconds(time);
		while (true) {
			Call(methodName);
			yield return new WaitForSeconds(repeatRate);
		}
	}

	/// <summary>
	/// Calls a message by name, public or private; a message that returns IEnumerator runs as a
	/// coroutine.
	/// </summary>
	internal void Call (string methodName, params object[] args) {
		MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (m == null)
			return;
		IEnumerator routine = null;
		try {
			routine = m.Invoke(this, m.GetParameters().Length == 0 ? null : args) as IEnumerator;
		} catch (TargetInvocationException e) {
			Engine.Log(e.InnerException);
		}
		if (routine != null)
			StartCoroutine(routine);
	}

	internal void Resume () {
		foreach (Coroutine c in routines.ToArray())
			if (c.Ready() && !c.Step())
				routines.Remove(c);
	}
}

public sealed class Coroutine {
	readonly IEnumerator routine;
	int frame;

	internal Coroutine (IEnumerator routine) {
		this.routine = routine;
	}

	internal bool Step () {
		frame = Time.frameCount;
		try {
			return routine.MoveNext();
		} catch (Exception e) {
			Engine.Log(e);
			return false;
		}
	}

	/// <summary>
	/// A yield waits at least until the next frame; WaitForSeconds counts scaled time from then,
	/// and a WWW waits until it is done.
	/// </summary>
	internal bool Ready () {
		if (frame == Time.frameCount)
			return false;
		WaitForSeconds wait = routine.Current as WaitForSeconds;
		if (wait != null)
			return (wait.seconds -= Time.deltaTime) <= 1e-5f;
		WWW www = routine.Current as WWW;
		return www == null || www.isDone;
	}
}

public sealed class WaitForSeconds {
	internal float seconds;

	public WaitForSeconds (float seconds) {
		this.seconds = seconds;
	}
}

public class Transform : Component {
	public Vector3 localPosition;
	public Quaternion localRotation = Quaternion.identity;
	public Vector3 localScale = new Vector3(1, 1, 1);
	public Transform parent;

	public Vector3 position {
		get { return parent ? parent.TransformPoint(localPosition) : localPosition; }
		set { localPosition = parent ? parent.InverseTransformPoint(value) : value; }
	}

	public Quaternion rotation {
		get { return parent ? parent.rotation * localRotation : localRotation; }
		set { localRotation = parent ? Quaternion.Inverse(parent.rotation) * value : value; }
	}

	public Vector3 forward {
		get { return rotation * Vector3.forward; }
		set { rotation = Quaternion.LookRotation(value); }
	}

	public Vector3 up {
		get { return rotation * Vector3.up; }
	}

	/// <summary>
	/// Turns by Euler angles in degrees about the local axes.
	/// </summary>
	public void Rotate (float xAngle, float yAngle, float zAngle) {
		localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
	}

	public Vector3 TransformPoint (Vector3 point) {
		return position + rotation * Vector3.Scale(localScale, point);
	}

	Vector3 InverseTransformPoint (Vector3 point) {
		return Vector3.Scale(Quaternion.Inverse(rotation) * (point - position), new Vector3(1 / localScale.x, 1 / localScale.y, 1 / localScale.z));
	}
}
}
