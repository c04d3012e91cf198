/*
 * Runs the boot and loading scenes frame by frame. The first frame draws only the loading text and
 * sets the font size and landscape orientation. Later the main menu replaces the boot object and
 * keeps DATA. The loading screens reset a zero time scale and load the chosen level or the
 * tournament level.
 */
using UnityEngine;
using Xunit;

public class BootTests : Host {
	[Fact]
	public void GameloadDrawsLoadingThenLoadsTheMainMenuATenthOfASecondLater () {
		Screen.width = 1020;
		Scenes.First();
		gameload boot = GameObject.Find("gameload").GetComponent<gameload>();
		Printed(() => Engine.Frame(0.05f));
		Assert.Equal(30, boot.menuSkin.label.fontSize);
		Assert.Equal(ScreenOrientation.Landscape, Screen.orientation);
		Assert.Equal(new[] { "LOADING..." }, GUI.texts);
		// After this second 0.05 s frame the level is still not loaded; only the third frame loads
		// the main menu.
		Engine.Frame(0.05f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Frame(0.05f);
		Assert.Equal("mainMenu", Application.loadedLevelName);
		Assert.Null(GameObject.Find("gameload"));
		Assert.NotNull(GameObject.Find("DATA"));
	}

	[Fact]
	public void LoadingScreensRestartTimeAndLoadTheLevelOrTheTournamentLevel () {
		DATA.levelToLoad = "7";
		PropellerL.pLVL = 3;
		Scenes.Loading();
		Time.timeScale = 0;
		Engine.Frame(0.05f);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(new[] { "LOADING..." }, GUI.texts);
		Run(0.1f);
		Assert.Equal("7", Application.loadedLevelName);
		new GameObject("loadP").AddComponent<levelloadP>().menuSkin = new GUISkin();
		Time.timeScale = 0;
		Run(0.14f);
		Assert.Equal("prop3", Application.loadedLevelName);
	}
}
