/*
 * Plays level 1 through the start dialog, the timer, pause, cargo losses, failure and finish,
 * pressing keys and clicking GUI buttons between frames. Cargo counts and records are read from
 * gameplayControl and PlayerPrefs. Several tests reload after a dialog button to check what
 * carries over.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Host {
	[Fact]
	public void StartDialogThenTheTimerRunsAfterTheStartLineAndEscapePausesUntilContinue () {
		gameplayControl control = Level();
		Engine.Frame(0.02f);
		Assert.Equal(new[] { 0 }, GUI.windows);
		Assert.Contains("Deliver at least 50% of cargo to destination", GUI.texts);
		Assert.True(control.audio.isPlaying);
		Assert.Equal(0.4f, control.audio.volume);
		Click("GO");
		Run(1);
		Assert.Equal(new[] { "0:00.0", "Cargo: ", "Penalty: 0" }, GUI.texts);
		// The clock shows 0:00.0 until the start trigger is entered. During the pause below it
		// stays at 0:07.5.
		Scenes.Trigger("start", "OnTriggerEnter");
		Run(6.24f);
		Assert.Equal("0:07.5", GUI.texts[0]);
		// Escape opens window 1, stops time and turns the truck's audio off until Continue.
		Press(KeyCode.Escape);
		Assert.Equal(new[] { 1 }, GUI.windows);
		Assert.Equal(0, Time.timeScale);
		Assert.False(control.truckAudio.activeSelf);
		Run(1);
		Assert.Equal("0:07.5", GUI.texts[0]);
		Click("Continue");
		Assert.Equal(1, Time.timeScale);
		Assert.True(control.truckAudio.activeSelf);
		Press(KeyCode.Escape);
		Click("Quit");
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void FreeRideSaysSoAndMusicOffStaysSilent () {
		gameplayControl control = Level(1);
		// Set before the level's first frame, music option 2 keeps the level's audio from playing.
		DATA.optMusic = 2;
		Engine.Frame(0.02f);
		Assert.Equal(new[] { "free ride", "Take the truck out for a drive", "GO", "Quit" }, GUI.texts);
		Assert.False(control.audio.isPlaying);
	}

	[Fact]
	public void CrateLeavingRemovesItsValueComingBackAddsItAndAPauseKeepsTheBalance () {
		gameplayControl control = Go();
		Scenes.Trigger("crate0", "OnTriggerExit");
		Engine.Frame(0.02f);
		// Losing crate0 takes 20 down to 15, so one crate is worth 5 and costs a penalty of 150.
		Assert.Equal(15, control.cargoAmount);
		Assert.Equal(new Color(1, 0.5f, 0.5f, 0.3f), control.meterColor);
		Assert.Equal("Penalty: 150", GUI.texts[2]);
		Scenes.Trigger("crate0", "OnTriggerEnter");
		Engine.Frame(0.02f);
		Assert.Equal(20, control.cargoAmount);
		Assert.Equal(new Color(1, 1, 1, 0.3f), control.meterColor);
		Press(KeyCode.Escape);
		Scenes.Trigger("crate1", "OnTriggerExit");
		Click("Continue");
		// crate1 left while the game was paused, so its return after Continue leaves the count at
		// 20.
		Scenes.Trigger("crate1", "OnTriggerEnter");
		Assert.Equal(20, control.cargoAmount);
	}

	[Fact]
	public void BelowTheMinimumTheFailDialogRetriesOrQuits () {
		gameplayControl control = Go();
		// Three crates out leave 5, below the minimum of 10, which opens fail window 3.
		for (int i = 0; i < 3; i++)
			Scenes.Trigger("crate" + i, "OnTriggerExit");
		Engine.Frame(0.02f);
		Assert.Equal(new[] { 3 }, GUI.windows);
		Assert.Contains("you lost too much cargo", GUI.texts);
		Assert.Equal(new Color(1, 0, 0, 0.3f), control.meterColor);
		Click("Retry");
		Assert.Equal("1", Application.loadedLevelName);
		Go();
		for (int i = 0; i < 3; i++)
			Scenes.Trigger("crate" + i, "OnTriggerExit");
		Engine.Frame(0.02f);
		Click("Quit");
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void FinishUnlocksTheNextLevelAndKeepsTheBestRecordOfEachKind () {
		PlayerPrefs.SetInt("lastLVL", 1);
		Go();
		Scenes.Trigger("start", "OnTriggerEnter");
		Scenes.Trigger("crate0", "OnTriggerExit");
		Run(5);
		Scenes.Trigger("finish", "OnTriggerEnter");
		Engine.Frame(0.02f);
		Assert.Equal(2, PlayerPrefs.GetInt("lastLVL"));
		// The stored time adds the one-crate penalty of 150 to the clock. The dropped and
		// delivered counts are stored beside it.
		Assert.Equal(6 + 150, PlayerPrefs.GetFloat("timeLVL1"), 1);
		Assert.Equal(5, PlayerPrefs.GetFloat("cgDroppedLVL1"));
		Assert.Equal(15, PlayerPrefs.GetFloat("cgDeliveredLVL1"));
		Assert.Equal(new[] { 2 }, GUI.windows);
		Assert.Contains("New stage record!", GUI.texts);
		Click("Next");
		Assert.Equal("2", Application.loadedLevelName);
		
		// A cleaner but slower run beats a first run with a penalty; more drops keep the counts.
		Go();
		Scenes.Trigger("start", "OnTriggerEnter");
		Run(10);
		Scenes.Trigger("finish", "OnTriggerEnter");
		Engine.Frame(0.02f);
		// A run with no drops and a time of 12 replaces the record of 156.
		Assert.Equal(12, PlayerPrefs.GetFloat("timeLVL1"), 1);
		Click("OK");
		Assert.Equal("mainMenu", Application.loadedLevelName);
		Go();
		Scenes.Trigger("crate0", "OnTriggerExit");
		Scenes.Trigger("crate1", "OnTriggerExit");
		Scenes.Trigger("finish", "OnTriggerEnter");
		Engine.Frame(0.02f);
		// Without the start trigger and with two drops, this run sets no record and every stored
		// value stays.
		Assert.DoesNotContain("New stage record!", GUI.texts);
		Assert.Equal(12, PlayerPrefs.GetFloat("timeLVL1"), 1);
		Assert.Equal(0, PlayerPrefs.GetFloat("cgDroppedLVL1"));
		Assert.Equal(20, PlayerPrefs.GetFloat("cgDeliveredLVL1"));
	}
}
