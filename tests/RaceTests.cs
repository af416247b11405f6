/*
 * Plays from the menu into the race scene and checks its start sequence, pause, restart, next
 * stage, return to the menu and the video flag. Race unlocks stage 3 and car 2 in the saves, then
 * waits 3.1 s after Stage3 so the race has loaded. Most checks pair a wait just before a change
 * with one just after it.
 */
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Utility;
using Xunit;

public class RaceTests : Play
{
	static readonly string[] Sequence = { "GamePanal", "StartUpLights", "MainCamera", "StartUpCamera" };

	/// <summary>
	/// Picks stage 3 in the menu, after the given presses there, and lets the race scene start.
	/// </summary>
	static void Race (params string[] presses)
	{
		PlayerPrefs.SetInt ("L3", 1);
		PlayerPrefs.SetInt ("Car2", 1);
		// Start rebuilds from boot on the same save file, so Race can run twice in one test.
		Start ();
		Do ("PlayButton");
		Do (presses);
		Do ("StagesPanalShow", "Stage3", "wait 3.1");
	}

	[Fact]
	public void RaceOpensOnTheChosenCarAndStageAndRunsTheStartSequence ()
	{
		Race ();
		Assert.Equal (new[] { "Car1", "Stage3" }, Shown (Numbered ("Car", 5).Concat (Numbered ("Stage", 20)).Append ("NitroButton").ToArray ()));
		Assert.Contains (RenderSettings.skybox, GameObject.Find ("GameManager").GetComponent<GameManager> ().sky);
		// Counted from Race's return, the cameras swap between 2.8 and 3.0 s, GamePanal shows
		// between 6.3 and 6.5 s, and the lights go between 32.8 and 33.0 s.
		Do ("wait 2.8");
		Assert.Equal (new[] { "StartUpLights", "StartUpCamera" }, Shown (Sequence));
		Do ("wait 0.2");
		Assert.Equal (new[] { "StartUpLights", "MainCamera" }, Shown (Sequence));
		Do ("wait 3.3");
		Assert.Equal (new[] { "StartUpLights", "MainCamera" }, Shown (Sequence));
		Do ("wait 0.2");
		Assert.Equal (new[] { "GamePanal", "StartUpLights", "MainCamera" }, Shown (Sequence));
		Do ("wait 26.3");
		Assert.Equal (new[] { "GamePanal", "StartUpLights", "MainCamera" }, Shown (Sequence));
		Do ("wait 0.2");
		Assert.Equal (new[] { "GamePanal", "MainCamera" }, Shown (Sequence));

		Race ("Next2Function");
		Assert.Equal (new[] { "Car2", "NitroButton" }, Shown ("Car1", "Car2", "NitroButton"));
	}

	[Fact]
	public void PausePlaysItsAnimationOnceAndSlowsTimeUntilResume ()
	{
		Race ();
		Do ("wait 6.5", "Pause", "wait 0.1");
		Assert.Equal (new[] { "PausePanal" }, Shown ("GamePanal", "PausePanal"));
		Animator animator = GameObject.Find ("PausePanal").GetComponent<Animator> ();
		Assert.Equal ("PuaseAnim", animator.state);
		// Clearing the state shows whether Play is called again; over the next 0.8 s it is not.
		animator.state = null;
		Do ("wait 0.8");
		Assert.Null (animator.state);
		Assert.Equal (1f, Time.timeScale);
		Do ("wait 0.2");
		// The time scale drops to 0.02 between 0.9 and 1.1 s after Pause; Step scales deltaTime,
		// so from then on coroutines and invokes wait fifty times as many frames.
		Assert.Equal (0.02f, Time.timeScale);

		Do ("Resume");
		Assert.Equal (new[] { "GamePanal" }, Shown ("GamePanal", "PausePanal"));
		Assert.Equal (1f, Time.timeScale);

		// A resume within the second keeps full speed.
		Do ("Pause", "wait 0.5", "Resume", "wait 1");
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void RestartReloadsTheRaceAtFullSpeed ()
	{
		Race ();
		Do ("Pause", "wait 1.1");
		GameObject before = GameObject.Find ("GameManager");
		// Restart restores full speed at once, and within 0.1 s a new GameManager replaces the old
		// one.
		Do ("Restart");
		Assert.Equal (1f, Time.timeScale);
		Do ("wait 0.1");
		Assert.NotSame (before, GameObject.Find ("GameManager"));
		Assert.Equal (new[] { "Stage3", "StartUpCamera" }, Shown ("Stage3", "PausePanal", "StartUpCamera"));
	}

	[Fact]
	public void NextLoadsTheFollowingStageAndReplaysTheLast ()
	{
		Race ();
		// Next restores full speed, and the following stage loads between 0.9 and 1.1 s later.
		Do ("Pause", "wait 1.1", "Next");
		Assert.Equal (1f, Time.timeScale);
		Do ("wait 0.9");
		Assert.Equal (new[] { "Stage3" }, Shown (Numbered ("Stage", 20)));
		Do ("wait 0.2");
		Assert.Equal (new[] { "Stage4" }, Shown (Numbered ("Stage", 20)));

		// With CheckStage set to 20, Next loads Stage20 again.
		MenuManager.CheckStage = 20;
		Do ("Pause", "wait 0.5", "Next", "wait 1.1");
		Assert.Equal (new[] { "Stage20" }, Shown (Numbered ("Stage", 20)));
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void MainMenuReturnsToCarSelection ()
	{
		Race ();
		// MainMenu sets CheckNext to 1; once the menu loads, it is 0 again and car selection shows
		// instead of GamePanal.
		Do ("Pause", "wait 1.1", "MainMenu");
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (1, GameManager.CheckNext);
		Do ("wait 0.9");
		Assert.Equal (2, Application.loadedLevel);
		Do ("wait 0.2");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (new[] { "CarSelectionPanal", "AllCars" }, Shown ("GamePanal", "CarSelectionPanal", "AllCars"));
		Assert.Equal (0, GameManager.CheckNext);

		Race ();
		Do ("Pause", "wait 0.5", "MainMenu", "wait 1.1");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void WatchVideoIsRecorded ()
	{
		Race ();
		Assert.False (GameManager.watched);
		// Pressing watchvideo sets the static GameManager.watched.
		Do ("watchvideo");
		Assert.True (GameManager.watched);
	}
}
