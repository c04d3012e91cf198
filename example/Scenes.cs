using UnityEngine;

/// <summary>
/// Builds each scene's objects in code, with their inspector values, as the scene files would
/// (scenes are not written), and gives the player's touches and the physics engine's triggers.
/// </summary>
public static class Scenes {
	/// <summary>
	/// The first scene: the settings object, kept across loads, and the boot with the ad SDKs' start.
	/// </summary>
	public static void First () {
		new GameObject("DATA").AddComponent<DATA>();
		GameObject boot = new GameObject("gameload");
		boot.AddComponent<gameload>().menuSkin = new GUISkin();
		boot.AddComponent<heyzapInit>();
		boot.AddComponent<directTapInit>().applicationCode = "DT-APP-CODE";
		exchangerInit exchanger = boot.AddComponent<exchangerInit>();
		exchanger.applicationCode = "EX-APP-CODE";
		exchanger.testMode = true;
	}

	/// <summary>
	/// The loading scene between the menu and a level.
	/// </summary>
	public static void Loading () {
		new GameObject("levelload").AddComponent<levelload>().menuSkin = new GUISkin();
	}

	/// <summary>
	/// A level: 20 cargo in four crates of 5, at least 10 to deliver.
	/// </summary>
	public static gameplayControl Level (int levelNum, int levelType, bool isProp) {
		GameObject truckAudio = new GameObject("truckAudio");
		truckAudio.tag = "truckAudio";
		new GameObject("Audio");
		new GameObject("PROP").AddComponent<PropellerL>();
		WheelCollider wheel = new GameObject("WheelRL").AddComponent<WheelCollider>();
		
		GameObject general = new GameObject("GENERAL");
		general.AddComponent<AudioSource>();
		general.AddComponent<mogaStart>();
		gameplayControl control = general.AddComponent<gameplayControl>();
		control.truckAudio = truckAudio;
		control.gameplaySkin = new GUISkin();
		control.levelNum = levelNum;
		control.levelType = levelType;
		control.isProp = isProp;
		control.cargoTotal = 20;
		control.cargoMin = 10;
		control.cargoAmount = 20;
		
		GameObject truck = new GameObject("truck");
		truck.tag = "playerCar";
		truck.AddComponent<Collider>();
		CarControl car = truck.AddComponent<CarControl>();
		TouchDetect touch = truck.AddComponent<TouchDetect>();
		touch.carScript = car;
		touch.gui_up = Overlay<GUIup>("GUIup");
		touch.gui_down = Overlay<GUIdown>("GUIdown");
		touch.gui_left = Overlay<GUIleft>("GUIleft");
		touch.gui_right = Overlay<GUIright>("GUIright");
		touch.gui_wheel = new Texture();
		truck_lights lights = truck.AddComponent<truck_lights>();
		lights.carScript = car;
		lights.taillights = new GameObject("taillights");
		lights.taillights.AddComponent<Renderer>();
		lights.tailightHaloR = new GameObject("tailightHaloR");
		lights.tailightHaloL = new GameObject("tailightHaloL");
		lights.taillightOFF = new Material { name = "taillightOFF" };
		lights.taillightON = new Material { name = "taillightON" };
		
		truck.AddComponent<Rigidbody>();
		GameObject dust = new GameObject("dust");
		dust.transform.parent = truck.transform;
		dust.AddComponent<ParticleSystem>();
		dust.AddComponent<dustGenerator>();
		new GameObject("WheelRL mesh").AddComponent<Wheel_animate>().CCollider = wheel;
		GameObject trailer = new GameObject("trailer");
		trailer.transform.localScale = new Vector3(2, 2, 2);
		trailer.AddComponent<Rigidbody>();
		trailerWheels trailerWheels = trailer.AddComponent<trailerWheels>();
		trailerWheels.wcL = new GameObject("trailerWheelL").AddComponent<WheelCollider>();
		trailerWheels.wcR = new GameObject("trailerWheelR").AddComponent<WheelCollider>();
		trailerWheels.CenterOfMass = new GameObject("trailerCenterOfMass").transform;
		trailerWheels.CenterOfMass.parent = trailer.transform;
		trailerWheels.CenterOfMass.localPosition = new Vector3(0, -0.5f, 1);
		
		for (int i = 0; i < 4; i++)
			new GameObject("crate" + i).AddComponent<cargoObj>().cargoValue = 5;
		new GameObject("start").AddComponent<start>();
		new GameObject("finish").AddComponent<finish>().controlScript = control;
		
		Overlay<GUI_HUD>("GUI_HUD");
		Overlay<GUI_meter>("GUI_meter").gameObject.GetComponent<GUI_meter>().controlScript = control;
		Overlay<GUI_meterFrame>("GUI_meterFrame");
		Overlay<GUI_meterLine>("GUI_meterLine").gameObject.GetComponent<GUI_meterLine>().controlScript = control;
		
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<SmoothFollow>().target = truck.transform;
		touch.MainCamera = camera.GetComponent<Camera>();
		
		// Scenery: water at y = 1 with a reflection camera at y = 5 looking along z (60 degrees
		// high, clipping 0.3 to 1000), a turning sign and a shadow following the truck.
		GameObject water = new GameObject("water");
		water.transform.position = new Vector3(0, 1, 0);
		Camera reflection = new GameObject("reflection camera").AddComponent<Camera>();
		reflection.projectionMatrix = new Matrix4x4();
		reflection.projectionMatrix[0] = 1.732f * Screen.height / Screen.width;
		reflection.projectionMatrix[5] = 1.732f;
		reflection.projectionMatrix[10] = -1.0006f;
		reflection.projectionMatrix[11] = -1;
		reflection.projectionMatrix[14] = -0.6f;
		reflection.worldToCameraMatrix = Matrix4x4.identity;
		reflection.worldToCameraMatrix[10] = -1;
		reflection.worldToCameraMatrix[13] = -5;
		reflection.gameObject.AddComponent<ObliqueNear>().plane = water.transform;
		new GameObject("sign").AddComponent<simpleRotate>();
		new GameObject("shadow").AddComponent<FollowTransform>().targetTransform = truck.transform;
		return control;
	}

	/// <summary>
	/// A screen-space texture object (placed at the middle of the screen) with its script.
	/// </summary>
	static GUITexture Overlay<T> (string name) where T : MonoBehaviour {
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(0.5f, 0.5f, 0);
		GUITexture texture = go.AddComponent<GUITexture>();
		texture.pixelInset = new Rect(0, 0, 100, 100);
		go.AddComponent<T>();
		return texture;
	}

	/// <summary>
	/// A finger resting on the middle of the named on-screen button.
	/// </summary>
	public static Touch Hold (string button) {
		GUITexture texture = GameObject.Find(button).GetComponent<GUITexture>();
		Touch touch = new Touch();
		touch.phase = TouchPhase.Stationary;
		touch.position = new Vector2(texture.pixelInset.x + texture.pixelInset.width / 2 + Screen.width / 2, texture.pixelInset.y + texture.pixelInset.height / 2 + Screen.height / 2);
		return touch;
	}

	/// <summary>
	/// The physics engine's trigger message between the truck and the named object.
	/// </summary>
	public static void Trigger (string name, string message) {
		GameObject.Find(name).SendMessage(message, GameObject.FindGameObjectWithTag("playerCar").GetComponent<Collider>());
	}
}
