/*
 * With the truck at (2, 0, 3), the camera is expected 5 up and 10 behind at (2, 5, -7), looking
 * along (0, -5, 10). A negative rear-wheel rpm moves it 10 in front, to (2, 5, 13).
 */
using UnityEngine;
using Xunit;

public class CameraTests : Host {
	[Fact]
	public void FollowCameraStandsBehindAndAboveTheTruckAndTurnsRoundWhenItRollsBack () {
		Go();
		GameObject.Find("truck").transform.position = new Vector3(2, 0, 3);
		Transform camera = GameObject.Find("Main Camera").transform;
		Engine.Frame(0.02f);
		AssertNear(new Vector3(2, 5, -7), camera.position);
		AssertNear(new Vector3(0, -5, 10) / new Vector3(0, -5, 10).magnitude, camera.forward);
		GameObject.Find("WheelRL").GetComponent<WheelCollider>().rpm = -21;
		Engine.Frame(0.02f);
		AssertNear(new Vector3(2, 5, 13), camera.position);
	}
}
