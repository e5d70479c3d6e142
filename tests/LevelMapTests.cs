/*
 * Works the scrolling level map: a tap on a level loads it, a drag pans the camera, which keeps
 * coasting after release within fixed bounds, and a swipe that ends on a level selects nothing.
 */
using UnityEngine;
using Xunit;

public class LevelMapTests
{
	static float Camera () { return Game.At ("Main Camera").x; }

	/// <summary>Where Lv k is on the screen, at 64 px a world unit.</summary>
	static float ScreenX (int k) { return 480 + (Game.At ("Lv" + k).x - Camera ()) * 64; }

	[Fact]
	public void TapOnALevelLoadsItWithThirtySeconds ()
	{
		// Starting from 5 makes the reset to 30 on a level tap visible.
		StartGame.initTime = 5;
		Host.Start ("SelectLevelNew");
		Host.Click (ScreenX (3), 320);
		Assert.Contains ("scene Level3", Engine.log);
		Assert.Equal (30, StartGame.initTime);
		Assert.Equal (3, Menu.CurrentLevel);
		Host.Start ("SelectLevelNew");
		Host.Click (ScreenX (1), 320);
		Assert.Contains ("scene Help", Engine.log);
		Host.Start ("SelectLevelNew");
		Host.Click (96, 576);
		Assert.Contains ("scene menu_test", Engine.log);
	}

	[Fact]
	public void DragMovesTheCameraWhichCoastsWithinItsClamp ()
	{
		Host.Start ("SelectLevelNew");
		Host.Press (600, 200);
		for (int i = 1; i <= 3; i++)
			Host.Drag (600 - 50 * i, 200);
		Host.Release (450, 200);
		float released = Camera ();
		Assert.True (released > 0.3f);
		Host.Wait (1);
		Assert.True (Camera () > released + 0.5f);
		Host.Press (600, 200);
		// Eighty 200 px drags go far past either end, so the camera must stop exactly at the
		// clamps 15.78 and 0.166.
		for (int i = 1; i <= 80; i++)
			Host.Drag (600 - 200 * i, 200);
		Assert.Equal (15.78f, Camera ());
		for (int i = 1; i <= 80; i++)
			Host.Drag (200 * i, 200);
		Assert.Equal (0.166f, Camera ());
		Host.Release (0, 200);
	}

	[Fact]
	public void ReleaseOfASwipeOverALevelSelectsNothing ()
	{
		Host.Start ("SelectLevelNew");
		Host.Press (ScreenX (5) + 100, 320);
		Host.Drag (ScreenX (5) + 50, 320);
		Host.Drag (ScreenX (5), 320);
		Host.Release (ScreenX (5), 320);
		Host.Wait (0.1f);
		Assert.Equal ("scene SelectLevelNew", Engine.log [Engine.log.Count - 1]);
	}
}
