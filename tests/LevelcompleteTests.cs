/*
 * Drives the results scene through ResultsScene and checks what it leaves behind: PlayerPrefs,
 * object positions, texture insets and colours, and console output. Each test opens the scene,
 * which clears the scene and recreates every object at y -1, so tests read state only after Open.
 * Saved values persist in a file between runs, so score checks compare against the value read
 * first rather than a fixed number. Presses aim at the centre of a button's computed screen rect.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so no two tests may run at once.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class LevelcompleteTests
{
	static float Y (string name)
	{
		// Open places every object at y -1, so -1 means the scene never moved it.
		return GameObject.Find (name).transform.position.y;
	}

	static void Press (Levelcomplete screen, string button, int frames = 1)
	{
		Rect rect = GameObject.Find (button).guiTexture.GetScreenRect ();
		// For home, pixelInset is 800/10 = 80 wide and 800/12 = 66 high by integer division, so
		// the press lands 40 and 33 pixels in from the rect's corner.
		ResultsScene.Press (screen, rect.x + rect.width / 2, rect.y + rect.height / 2, frames);
	}

	[Theory]
	[InlineData (30f, "3star", 500)]
	[InlineData (30.01f, "2star", 200)]
	[InlineData (120f, "2star", 200)]
	[InlineData (120.01f, "1star", 100)]
	[InlineData (-45f, "2star", 200)]
	[InlineData (float.NaN, null, 0)]
	public void RatingMovesOnlyTheEarnedStarAndAddsItsPoints (float seconds, string star, int points)
	{
		int total = PlayerPrefs.GetInt (gameEnum.Score);
		ResultsScene.Open (4, seconds);
		Assert.Equal (total + points, PlayerPrefs.GetInt (gameEnum.Score));
		foreach (string name in new[] { "1star", "2star", "3star" })
			Assert.Equal (name == star ? 0.5f : -1f, Y (name));
	}

	[Fact]
	public void ReplayAddsToTheSavedTotalAgain ()
	{
		int total = PlayerPrefs.GetInt (gameEnum.Score);
		ResultsScene.Open (2, 10);
		ResultsScene.Open (2, 10);
		// 10 seconds earns the three-star 500 each time, so two opens add 1000.
		Assert.Equal (total + 1000, PlayerPrefs.GetInt (gameEnum.Score));
	}

	[Fact]
	public void UnlockCountRisesButNeverFalls ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 3);
		ResultsScene.Open (4, 45);
		// From 3 unlocked, finishing level 4 gives 5, and finishing level 1 afterward leaves it at
		// 5.
		Assert.Equal (5, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
		ResultsScene.Open (1, 45);
		Assert.Equal (5, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void PanelIsSizedFromScreenFadedInAndMoved ()
	{
		ResultsScene.Open (4, 45);
		Assert.Equal (new Rect (0, 0, Screen.width, Screen.height), GameObject.Find ("BG").guiTexture.pixelInset);
		Assert.Equal (new Rect (0, 0, Screen.width / 10, Screen.width / 12), GameObject.Find ("home").guiTexture.pixelInset);
		Assert.Equal (1f, GameObject.Find ("BG").guiTexture.color.a);
		Assert.Equal (1f, GameObject.Find ("title").guiTexture.color.a);
		Assert.Equal (0.1f, GameObject.Find ("title").transform.localScale.x);
		Assert.Equal (0.79f, Y ("title"));
		Assert.Equal (0.68f, Y ("home"));
		Assert.Equal (0.21f, Y ("Busman"));
	}

	[Fact]
	public void ScoresAreDrawnTotalRightLevelPointsLeft ()
	{
		PlayerPrefs.SetInt (gameEnum.Score, 300);
		var output = new StringWriter ();
		TextWriter console = Console.Out;
		// GUI.Label prints to standard output, so labels are captured here, and the finally
		// restores the console even if Open throws.
		Console.SetOut (output);
		try {
			ResultsScene.Open (4, 45);
		} finally {
			Console.SetOut (console);
		}
		// 45 seconds earns 200, so the total drawn is the saved 300 plus 200.
		Assert.Contains ("label " + new Rect (Screen.width / 1.8f, Screen.height / 1.58f, 200, 100) + " 500", output.ToString ());
		Assert.Contains ("label " + new Rect (Screen.width / 3.2f, Screen.height / 1.58f, 200, 100) + " 200", output.ToString ());
	}

	[Fact]
	public void HomeLoadsTheMenu ()
	{
		Press (ResultsScene.Open (4, 45), "home");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void RetryLoadsThisLevelThroughLoading ()
	{
		Press (ResultsScene.Open (4, 45), "retry");
		Assert.Equal ("Level4", Loading.levelName);
		// ResultsScene.Press runs Loading's Start once the Loading scene is up, so the level
		// itself ends up loaded.
		Assert.Equal ("Level4", Application.loadedLevelName);
	}

	[Fact]
	public void NextLoadsTheLevelAfterThroughLoading ()
	{
		Press (ResultsScene.Open (4, 45), "nextlevel");
		Assert.Equal ("Level5", Loading.levelName);
		Assert.Equal ("Level5", Application.loadedLevelName);
		// A press held over frames before the scene changes still loads the level after.
		Press (ResultsScene.Open (4, 45), "nextlevel", 3);
		Assert.Equal ("Level5", Application.loadedLevelName);
	}

	[Fact]
	public void PressOutsideEveryButtonLoadsNothing ()
	{
		ResultsScene.Press (ResultsScene.Open (4, 45), 400, 400, 1);
		Assert.Equal (ResultsScene.sceneName, Application.loadedLevelName);
	}
}
