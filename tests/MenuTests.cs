/*
 * Drives the menu scene through typed commands and checks which objects show, what the saves hold
 * and when the race loads. Play gives each test a new game and save file, so saves set before
 * Start are already there when the menu's scripts first run. Each wait counts frames of one
 * sixtieth of a second.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using Xunit;

public class MenuTests : Play
{
	static readonly string[] Panels = { "GamePanal", "CarSelectionPanal", "StagesPanal", "AllCars" };

	/// <summary>
	/// GameObject.Find only returns active objects, so this helper and Fill throw when the named
	/// object is hidden.
	/// </summary>
	static string Text (string name)
	{
		return GameObject.Find (name).GetComponent<Text> ().text;
	}

	static float Fill (string name)
	{
		return GameObject.Find (name).GetComponent<Image> ().fillAmount;
	}

	[Fact]
	public void MenuOpensOnSavedCoinsCarOneAndSavedStageLocks ()
	{
		PlayerPrefs.SetInt ("Coins", 1234);
		PlayerPrefs.SetInt ("L3", 1);
		Start ();
		Assert.Equal ("1234", Text ("TotalCoins"));
		Assert.Equal (new[] { "GamePanal" }, Shown (Panels));
		Assert.Equal (new[] { "Car1", "NitroNot", "carsspecs1" }, Shown ("Car1", "Car2", "NitroNot", "NitroYes", "carsspecs1", "carsspecs2", "LockButton"));
		// Only Lock3 is gone, matching the L3 save; the other stage locks stay over their buttons.
		Assert.Equal (new[] { "Lock2", "Lock4", "Lock20" }, Shown ("Lock2", "Lock3", "Lock4", "Lock20"));
		Assert.Equal (0.30, Fill ("SpeedLimit"), 3);
	}

	[Fact]
	public void CarouselStepsToCarTwoAndBack ()
	{
		Start ();
		Do ("PlayButton", "Next2Function", "wait 0.5");
		Assert.Equal (new[] { "Car2", "NitroYes", "carsspecs2", "LockButton", "Next3", "Back1" }, Shown ("Car1", "Car2", "NitroNot", "NitroYes", "carsspecs1", "carsspecs2", "LockButton", "Next2", "Next3", "Back1"));
		Assert.Equal ("40000", Text ("UnlockCoins"));
		Assert.Equal (0.40, Fill ("SpeedLimit"), 3);
		Do ("Back1Function", "wait 0.5");
		Assert.Equal (new[] { "Car1", "NitroNot", "carsspecs1", "Next2" }, Shown ("Car1", "Car2", "NitroNot", "NitroYes", "carsspecs1", "carsspecs2", "LockButton", "Next2", "Next3", "Back1"));
		Assert.Equal (0.30, Fill ("SpeedLimit"), 3);
	}

	[Fact]
	public void UnlockTakesThePriceOrShowsTheTip ()
	{
		PlayerPrefs.SetInt ("Coins", 40000);
		Start ();
		// The 40000 saved coins match the UnlockCoins price shown for car two, so the unlock
		// leaves exactly 0.
		Do ("PlayButton", "Next2Function", "UnloackCar");
		Assert.Equal (1, PlayerPrefs.GetInt ("Car2"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Coins"));
		Assert.Empty (Shown ("LockButton"));
		Do ("wait 0.1");
		Assert.Equal ("0", Text ("TotalCoins"));

		// With no coins left, the car three unlock fails; the tip still shows at 1.4 s and is gone
		// by 1.6 s.
		Do ("Next3Function", "UnloackCar", "wait 1.4");
		Assert.Equal (new[] { "LockButton", "Tippanel" }, Shown ("LockButton", "Tippanel"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Car3"));
		Do ("wait 0.2");
		Assert.Empty (Shown ("Tippanel"));
	}

	[Fact]
	public void PanelsFollowTheirButtons ()
	{
		Start ();
		Do ("PlayButton");
		Assert.Equal (new[] { "CarSelectionPanal", "AllCars" }, Shown (Panels));
		Do ("StagesPanalShow");
		Assert.Equal (new[] { "StagesPanal", "AllCars" }, Shown (Panels));
		Do ("BackToCarSelection");
		Assert.Equal (new[] { "CarSelectionPanal", "AllCars" }, Shown (Panels));
		Do ("Back");
		Assert.Equal (new[] { "GamePanal" }, Shown (Panels));
	}

	[Fact]
	public void AnUnlockedStageLoadsTheRaceAndLockedButtonsCantBePressed ()
	{
		PlayerPrefs.SetInt ("L5", 1);
		Start ();
		// Press refuses a button while its cover object is active; car two has no save, so
		// LockButton still shows.
		Assert.Equal ("StagesPanalShow lies under LockButton and can't be pressed\n", Do ("PlayButton", "Next2Function", "StagesPanalShow"));
		// Back on car one, LockButton is hidden, but only L5 is saved, so Lock4 still covers
		// Stage4.
		Assert.Equal ("Stage4 lies under Lock4 and can't be pressed\n", Do ("Back1Function", "StagesPanalShow", "Stage4"));
		Assert.Empty (Shown ("LoadingPanal"));
		// The race loads between 2.9 and 3.1 s after Stage5 is pressed, and LoadingPanal shows
		// before it.
		Do ("Stage5", "wait 2.9");
		Assert.Equal (new[] { "LoadingPanal" }, Shown ("LoadingPanal"));
		Assert.Equal (1, Application.loadedLevel);
		Do ("wait 0.2");
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (new[] { "Stage5" }, Shown (Numbered ("Stage", 20)));
	}

	[Fact]
	public void FreeCoinsAreNotAvailable ()
	{
		Start ();
		Do ("FreeCoins");
		Assert.Equal (new[] { "notAvailablePanel" }, Shown ("notAvailablePanel"));
		Do ("BackNotAvailable");
		Assert.Empty (Shown ("notAvailablePanel"));
	}

	[Fact]
	public void OpenURLHandsTheAddressOn ()
	{
		Start ();
		StringWriter printed = new StringWriter ();
		Console.SetOut (printed);
		// Do splits at the first space, so the address reaches the OpenURL button as its argument;
		// it is read back from the redirected console.
		Do ("OpenURL https://example.org");
		Assert.Equal ("https://example.org", printed.ToString ().Trim ());
	}

	[Fact]
	public void EscapeQuits ()
	{
		Start ();
		Assert.False (Engine.quit);
		Do ("key Escape");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void CarTurnsThirtyDegreesASecondFromHalfASecond ()
	{
		// Build runs without Start, so the waits count from boot: the car is still at 0 after 0.5
		// s and near 30 degrees one second later.
		Program.Build ();
		Do ("wait 0.5");
		Assert.Equal (0, GameObject.Find ("Car1").transform.eulerAngles.y);
		Do ("wait 1");
		Assert.InRange (GameObject.Find ("Car1").transform.eulerAngles.y, 28, 30);
	}
}
