/*
 * Plays tournament levels with Go(true) and reads from the console the score handed to the
 * tournament SDK. Finishing prints the score without a finish window and clears mState. Failing or
 * quitting hands in 0.
 */
using UnityEngine;
using Xunit;

public class TournamentTests : Host {
	[Fact]
	public void FinishComputesTheScoreAndHandsItToTheTournamentWithoutTheFinishDialog () {
		PlayerPrefs.SetInt("mState", 1);
		Go(true);
		Scenes.Trigger("start", "OnTriggerEnter");
		Run(2);
		string printed = Printed(() => {
			Scenes.Trigger("finish", "OnTriggerEnter");
			Engine.Frame(0.02f);
		});
		Assert.InRange(PropellerL.iScore, 41600, 41700);
		Assert.Equal("PropellerSDK.LaunchWithMatchResult([score, " + PropellerL.iScore + "])", printed.Trim());
		Assert.Empty(GUI.windows);
		Assert.Equal(0, PlayerPrefs.GetInt("mState"));
	}

	[Fact]
	public void FailingTwoSecondsLaterOrQuittingHandsInZeroAndThePadGivesNoRetry () {
		MogaInput.connected = true;
		Go(true);
		for (int i = 0; i < 3; i++)
			Scenes.Trigger("crate" + i, "OnTriggerExit");
		// Run(1.98f) is 99 frames with nothing printed; the zero score follows within two more
		// frames.
		Assert.Empty(Printed(() => Run(1.98f)));
		Assert.Contains("[score, 0]", Printed(() => Run(0.04f)));
		MogaInput.SetButton(MogaKeyCode.A, true);
		Engine.Frame(0.02f);
		MogaInput.SetButton(MogaKeyCode.A, false);
		Assert.Equal("", Application.loadedLevelName);
		Unload();
		// An old score left in matchResult is not what Quit hands in.
		PropellerL.matchResult["score"] = 5;
		Level(0, true);
		Engine.Frame(0.02f);
		Assert.Contains("[score, 0]", Printed(() => Click("Quit")));
	}
}
