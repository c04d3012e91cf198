// Stand-in for the engine's UnityEngine API, not the engine: assets and physics, sound and camera
// components as plain values that the scripts and the host set; no physics and no rendering.
namespace UnityEngine {

public class Texture : Object {
}

public class Material : Object {
}

public class Renderer : Component {
	public Material material;
}

public class Collider : Component {
}

public class WheelCollider : Collider {
	public float rpm;
	public float steerAngle;
	public float brakeTorque;
	public Vector3 center;
	public float radius = 0.5f;
	public float suspensionDistance = 0.1f;
}

public class Rigidbody : Component {
	public Vector3 velocity;
	public Vector3 centerOfMass;
}

public class ParticleSystem : Component {
	public bool enableEmission = true;
}

public class AudioSource : Behaviour {
	public float volume = 1;
	public bool isPlaying;

	public void Play () {
		isPlaying = true;
	}
}

public class Camera : Behaviour {
	public Matrix4x4 projectionMatrix;
	public Matrix4x4 worldToCameraMatrix;
}

public struct RaycastHit {
	public Vector3 point;
}

public static class Physics {
	/// <summary>
	/// The stand-in's world is flat ground at y = 0; nothing else is hit.
	/// </summary>
	public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) {
		hitInfo = new RaycastHit();
		float along = -origin.y / direction.y * direction.magnitude;
		if (!(along >= 0 && along <= distance))
			return false;
		hitInfo.point = origin + direction * (along / direction.magnitude);
		return true;
	}
}
}
