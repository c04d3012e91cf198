/*
 * Checks what the visual scripts do to transforms, materials and GUI textures after frames: the
 * HUD layout, wheel meshes, trailer setup, lights and dust, reflection clipping, the shadow and a
 * turning sign.
 */
using UnityEngine;
using Xunit;

public class VisualTests : Host {
	static T Find<T> (string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	[Fact]
	public void HudBarAndMeterFitTheScreenAndTheFillFollowsTheCargo () {
		gameplayControl control = Go();
		// The bar spans the full 800 px, and 204 + 36 reaches the top edge at 240.
		Assert.Equal(new Rect(-400, 204, 800, 36), Find<GUITexture>("GUI_HUD").pixelInset);
		Assert.Equal(new Rect(-267, 214, 160, 16), Find<GUITexture>("GUI_meterFrame").pixelInset);
		// The line sits 80 px into the 160 px frame, at the minimum of 10 out of 20 cargo.
		Assert.Equal(new Rect(-187, 210, 1, 24), Find<GUITexture>("GUI_meterLine").pixelInset);
		Scenes.Trigger("crate0", "OnTriggerExit");
		Engine.Frame(0.02f);
		// With 15 of 20 cargo left, the fill is 160 * 15 / 20 = 120 px wide.
		Assert.Equal(new Rect(-267, 214, 120, 16), Find<GUITexture>("GUI_meter").pixelInset);
		Assert.Equal(control.meterColor, Find<GUITexture>("GUI_meter").color);
		
		Unload();
		Level(1);
		Engine.Frame(0.02f);
		Assert.Null(GameObject.Find("GUI_meter") ?? GameObject.Find("GUI_meterFrame") ?? GameObject.Find("GUI_meterLine"));
	}

	[Fact]
	public void WheelMeshSpinsSteersAndSitsOnTheGroundOrHangsAtFullSuspension () {
		Level();
		WheelCollider wheel = Find<WheelCollider>("WheelRL");
		Transform mesh = GameObject.Find("WheelRL mesh").transform;
		wheel.transform.position = new Vector3(1, 0.55f, 0);
		wheel.rpm = 60;
		wheel.steerAngle = 10;
		Engine.Frame(0.25f);
		// At 60 rpm, one turn per second, a 0.25 s frame spins the mesh 90 degrees, and the 10
		// degree steer angle turns it about y.
		AssertNear(Quaternion.Euler(90, 10, 0) * Vector3.forward, mesh.forward);
		AssertNear(new Vector3(1, 0.5f, 0), mesh.position);
		wheel.transform.position = new Vector3(1, 2, 0);
		Engine.Frame(0.25f);
		// With the wheel raised to y = 2 the mesh hangs 0.1 below it, and another quarter second
		// brings the spin to 180 degrees.
		AssertNear(new Vector3(1, 1.9f, 0), mesh.position);
		AssertNear(Quaternion.Euler(180, 10, 0) * Vector3.forward, mesh.forward);
	}

	[Fact]
	public void TrailerBrakesAndCentreOfMassTaillightsFollowTheBrakeAndDustFollowsTheSpeed () {
		Go();
		Assert.Equal(new[] { 30f, 30f }, new[] { Find<WheelCollider>("trailerWheelL").brakeTorque, Find<WheelCollider>("trailerWheelR").brakeTorque });
		AssertNear(new Vector3(0, -1, 2), Find<Rigidbody>("trailer").centerOfMass);
		truck_lights lights = Find<truck_lights>("truck");
		Assert.Same(lights.taillightOFF, lights.taillights.GetComponent<Renderer>().material);
		Assert.False(lights.tailightHaloL.activeSelf || lights.tailightHaloR.activeSelf);
		Assert.False(Find<ParticleSystem>("dust").enableEmission);
		Scenes.Trigger("finish", "OnTriggerEnter");
		// The finish holds the brake, which lights the taillights, and a speed of about 5.08 turns
		// the dust on.
		Find<Rigidbody>("truck").velocity = new Vector3(3, 0, 4.1f);
		Engine.Frame(0.02f);
		Assert.Same(lights.taillightON, lights.taillights.GetComponent<Renderer>().material);
		Assert.True(lights.tailightHaloL.activeSelf && lights.tailightHaloR.activeSelf);
		Assert.True(Find<ParticleSystem>("dust").enableEmission);
	}

	[Fact]
	public void ReflectionClipsAtTheWaterShadowFollowsTheTruckAndTheSignTurns () {
		Level();
		Transform truck = GameObject.Find("truck").transform;
		Transform shadow = GameObject.Find("shadow").transform;
		Transform sign = GameObject.Find("sign").transform;
		sign.localRotation = Quaternion.Euler(0, 0, 90);
		truck.position = new Vector3(3, 0, 4);
		truck.forward = new Vector3(1, 0, 0);
		Engine.Frame(0.5f);
		Vector4 onWater = Find<Camera>("reflection camera").projectionMatrix * new Vector4(0, -4, -10, 1);
		// A depth of -1 after dividing by w puts this point on the reflection camera's near plane.
		Assert.Equal(-1, onWater.z / onWater.w, 3);
		AssertNear(truck.position, shadow.position);
		AssertNear(Vector3.forward, shadow.forward);
		// Over a 0.5 s frame the sign turns 10 degrees about its own y axis, applied after its 90
		// degree roll.
		AssertNear(Quaternion.Euler(0, 0, 90) * (Quaternion.Euler(0, 10, 0) * Vector3.forward), sign.forward);
		Find<FollowTransform>("shadow").faceForward = true;
		Engine.Frame(0.02f);
		// The shadow takes the truck's heading only once faceForward is set; before that it kept
		// the world forward.
		AssertNear(truck.forward, shadow.forward);
	}
}
