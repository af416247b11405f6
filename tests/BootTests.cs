/*
 * Checks that the boot scene hands over to the menu within a single frame step.
 */
using UnityEngine;
using Xunit;

public class BootTests : Play
{
	[Fact]
	public void BootLoadsTheMenuOnItsFirstFrame ()
	{
		Program.Build ();
		Assert.Equal (0, Application.loadedLevel);
		Engine.Step (1 / 60f);
		Assert.Equal (1, Application.loadedLevel);
		Assert.NotNull (GameObject.Find ("MenuManager"));
	}
}
