using UnityEngine;
using Xunit;

public class CameraTests : Host {
	[Fact]
	public void FollowCameraStandsBehindAndAboveTheTruckAndTurnsRoundWithAngleAdjust () {
		GameObject truck = new GameObject("truck");
		truck.transform.position = new Vector3(2, 0, 3);
		SmoothFollow follow = new GameObject("camera").AddComponent<SmoothFollow>();
		follow.target = truck.transform;
		SmoothFollow.angleAdjust = 0;
		Engine.Frame(0.02f);
		AssertNear(new Vector3(2, 5, -7), follow.transform.position);
		AssertNear(new Vector3(0, -5, 10) / new Vector3(0, -5, 10).magnitude, follow.transform.forward);
		SmoothFollow.angleAdjust = 180;
		Engine.Frame(0.02f);
		AssertNear(new Vector3(2, 5, 13), follow.transform.position);
	}

	internal static void AssertNear (Vector3 expected, Vector3 actual) {
		Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected.x + "," + expected.y + "," + expected.z + " got " + actual.x + "," + actual.y + "," + actual.z);
	}
}
