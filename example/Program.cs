using System;
using UnityEngine;

/// <summary>
/// The engine's part: boots the game, loads level 1 as the main menu would, and plays it, printing
/// what a player would see along the way and the records stored at the end.
/// </summary>
public static class Program {
	static void Main () {
		Scenes.First();
		RunUntilLoaded("mainMenu");
		
		DATA.levelToLoad = "1";
		Scenes.Loading();
		RunUntilLoaded("1");
		
		Scenes.Level(1, 0, false);
		CarControl truck = GameObject.Find("truck").GetComponent<CarControl>();
		Run(0.02f);
		GUI.Click("GO");
		Input.touches = new Touch[] { Scenes.Hold("GUIup") };
		Run(1);
		Console.WriteLine("holding the forward button: motorInput " + truck.motorInput + ", gear " + truck.gearInput);
		Scenes.Trigger("start", "OnTriggerEnter");
		Run(5);
		Scenes.Trigger("crate0", "OnTriggerExit");
		Run(2);
		Input.SetKey(KeyCode.Escape, true);
		Run(0.02f);
		Input.SetKey(KeyCode.Escape, false);
		GUI.Click("Continue");
		Run(2);
		Scenes.Trigger("finish", "OnTriggerEnter");
		Run(1);
		
		Console.WriteLine("records: lastLVL " + PlayerPrefs.GetInt("lastLVL") + ", timeLVL1 " + PlayerPrefs.GetFloat("timeLVL1") + ", cgDroppedLVL1 " + PlayerPrefs.GetFloat("cgDroppedLVL1") + ", cgDeliveredLVL1 " + PlayerPrefs.GetFloat("cgDeliveredLVL1"));
	}

	static void RunUntilLoaded (string level) {
		Run(0.02f);
		while (Application.loadedLevelName != level)
			Engine.Frame(0.02f);
		Console.WriteLine("level loaded: " + level);
	}

	/// <summary>
	/// Runs frames of 0.02 s, then prints what the last one drew.
	/// </summary>
	static void Run (float seconds) {
		for (float t = 0; t < seconds - 1e-4f; t += 0.02f)
			Engine.Frame(0.02f);
		Console.WriteLine("screen: " + string.Join(" | ", GUI.texts));
	}
}
