// Stand-in for the engine's UnityEngine API, not the engine: vectors, rotations, matrices, rectangles
// and colours, computed for real, handing on to System.Numerics where it does the work.
using N = System.Numerics;

namespace UnityEngine {

public struct Vector2 {
	public float x, y;

	public Vector2 (float x, float y) {
		this.x = x;
		this.y = y;
	}

	public static Vector2 zero {
		get { return new Vector2(0, 0); }
	}

	public static implicit operator Vector3 (Vector2 v) {
		return new Vector3(v.x, v.y, 0);
	}
}

public struct Vector3 {
	public float x, y, z;

	public Vector3 (float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static Vector3 zero {
		get { return new Vector3(0, 0, 0); }
	}

	public static Vector3 up {
		get { return new Vector3(0, 1, 0); }
	}

	public static Vector3 forward {
		get { return new Vector3(0, 0, 1); }
	}

	public float magnitude {
		get { return ((N.Vector3)this).Length(); }
	}

	/// <summary>
	/// A zero vector becomes NaN in every component here, unlike the engine's Normalize, which sets
	/// a vector whose length is below a tiny epsilon to zero.
	/// </summary>
	public void Normalize () {
		this = this / magnitude;
	}

	public static float Dot (Vector3 a, Vector3 b) {
		return N.Vector3.Dot(a, b);
	}

	public static Vector3 Scale (Vector3 a, Vector3 b) {
		return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
	}

	public static Vector3 operator + (Vector3 a, Vector3 b) {
		return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public static Vector3 operator - (Vector3 a, Vector3 b) {
		return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public static Vector3 operator - (Vector3 a) {
		return new Vector3(-a.x, -a.y, -a.z);
	}

	public static Vector3 operator * (Vector3 a, float d) {
		return new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public static Vector3 operator / (Vector3 a, float d) {
		return new Vector3(a.x / d, a.y / d, a.z / d);
	}

	public static implicit operator N.Vector3 (Vector3 v) {
		return new N.Vector3(v.x, v.y, v.z);
	}

	public static implicit operator Vector3 (N.Vector3 v) {
		return new Vector3(v.X, v.Y, v.Z);
	}
}

public struct Vector4 {
	public float x, y, z, w;

	public Vector4 (float x, float y, float z, float w) {
		this.x = x;
		this.y = y;
		this.z = z;
		this.w = w;
	}

	public static float Dot (Vector4 a, Vector4 b) {
		return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
	}

	public static Vector4 operator * (Vector4 a, float d) {
		return new Vector4(a.x * d, a.y * d, a.z * d, a.w * d);
	}

	public static implicit operator Vector4 (Vector3 v) {
		return new Vector4(v.x, v.y, v.z, 0);
	}
}

public struct Quaternion {
	N.Quaternion q;

	Quaternion (N.Quaternion q) {
		this.q = q;
	}

	public static Quaternion identity {
		get { return new Quaternion(N.Quaternion.Identity); }
	}

	/// <summary>
	/// Turns z degrees about z, then x about x, then y about y.
	/// </summary>
	public static Quaternion Euler (float x, float y, float z) {
		return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
	}

	public static Quaternion Inverse (Quaternion rotation) {
		return new Quaternion(N.Quaternion.Inverse(rotation.q));
	}

	/// <summary>
	/// Looks along forward with world up above.
	/// </summary>
	public static Quaternion LookRotation (Vector3 forward) {
		N.Vector3 f = N.Vector3.Normalize(forward);
		N.Vector3 r = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, f));
		N.Vector3 u = N.Vector3.Cross(f, r);
		return new Quaternion(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)));
	}

	public static Quaternion operator * (Quaternion a, Quaternion b) {
		return new Quaternion(a.q * b.q);
	}

	public static Vector3 operator * (Quaternion rotation, Vector3 point) {
		return N.Vector3.Transform(point, rotation.q);
	}
}

/// <summary>
/// The engine's column-vector matrix; the int indexer runs down the columns.
/// </summary>
public struct Matrix4x4 {
	N.Matrix4x4 m;

	public static Matrix4x4 identity {
		get { return new Matrix4x4 { m = N.Matrix4x4.Identity }; }
	}

	public float this[int index] {
		get { return m[index % 4, index / 4]; }
		set { m[index % 4, index / 4] = value; }
	}

	public Matrix4x4 inverse {
		get {
			Matrix4x4 result = new Matrix4x4();
			N.Matrix4x4.Invert(m, out result.m);
			return result;
		}
	}

	public static Vector4 operator * (Matrix4x4 a, Vector4 v) {
		N.Vector4 r = N.Vector4.Transform(new N.Vector4(v.x, v.y, v.z, v.w), N.Matrix4x4.Transpose(a.m));
		return new Vector4(r.X, r.Y, r.Z, r.W);
	}

	public Vector3 MultiplyPoint (Vector3 point) {
		Vector4 r = this * new Vector4(point.x, point.y, point.z, 1);
		return new Vector3(r.x, r.y, r.z) / r.w;
	}

	public Vector3 MultiplyVector (Vector3 vector) {
		Vector4 r = this * (Vector4)vector;
		return new Vector3(r.x, r.y, r.z);
	}
}

public struct Rect {
	public float x, y, width, height;

	public Rect (float x, float y, float width, float height) {
		this.x = x;
		this.y = y;
		this.width = width;
		this.height = height;
	}

	public bool Contains (Vector3 point) {
		return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}
}

public struct Color {
	public float r, g, b, a;

	public Color (float r, float g, float b, float a) {
		this.r = r;
		this.g = g;
		this.b = b;
		this.a = a;
	}
}

public static class Mathf {
	public const float Deg2Rad = (float)System.Math.PI / 180;

	public static float Round (float f) {
		return (float)System.Math.Round(f);
	}

	public static float Clamp (float value, float min, float max) {
		// System.Math.Clamp throws ArgumentException when min is greater than max, unlike the
		// engine's Mathf.Clamp, which does not throw: it returns min when value is below min,
		// otherwise max when value is above max.
		return System.Math.Clamp(value, min, max);
	}

	public static float Sign (float f) {
		return f >= 0 ? 1 : -1;
	}
}

public static class Random {
	static System.Random generator = new System.Random();

	public static int seed {
		set { generator = new System.Random(value); }
	}

	/// <summary>
	/// The maximum is left out.
	/// </summary>
	public static int Range (int min, int max) {
		return generator.Next(min, max);
	}
}
}
