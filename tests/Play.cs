using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Utility;
using Xunit;

// The engine's state is global, as Unity's is, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays a new game for each test, through the scenes that example/ builds and its typed
/// commands, with saves in a file of the test's own.
/// </summary>
public abstract class Play : IDisposable
{
	protected Play ()
	{
		PlayerPrefs.file = Path.GetTempFileName ();
		MenuManager.CheckCarSelection = 1;
		GameManager.CheckNext = 0;
		GameManager.CheckPause = 0;
		Time.timeScale = 1f;
		RenderSettings.skybox = null;
	}

	public void Dispose ()
	{
		File.Delete (PlayerPrefs.file);
	}

	/// <summary>
	/// Starts the game and lets it reach the menu.
	/// </summary>
	protected static void Start ()
	{
		Program.Build ();
		Do ("wait 1");
	}

	protected static string Do (params string[] lines)
	{
		return string.Concat (lines.Select (Program.Do));
	}

	/// <summary>
	/// Those of the named objects that show.
	/// </summary>
	protected static string[] Shown (params string[] names)
	{
		return names.Where (name => GameObject.Find (name) != null).ToArray ();
	}

	protected static string[] Numbered (string name, int count)
	{
		return Enumerable.Range (1, count).Select (i => name + i).ToArray ();
	}
}
