/*
 * Checks Level1's moving, spinning and blinking scenery and GUITexture sizing on a smaller screen.
 */
using UnityEngine;
using Xunit;

public class SceneryTests
{
	[Fact]
	public void MoverGoesToAndFroFanTurnsAndLightBlinks ()
	{
		Game.Level ();
		Host.Wait (0.9f);
		Assert.True (Game.At ("Mover").x < -5);
		Assert.Equal (1, Game.Get ("Point light").light.intensity);
		float turned = Game.Get ("Fan").transform.rotation.eulerAngles.x;
		Host.Wait (0.9f);
		Assert.True (Game.At ("Mover").x > 0);
		Assert.Equal (0, Game.Get ("Point light").light.intensity);
		// The fan turns 54 degrees in 0.9 s, 60 a second.
		Assert.Equal (turned + 54, Game.Get ("Fan").transform.rotation.eulerAngles.x, 3);
	}

	[Fact]
	public void GuiTexturesFitAnotherScreenSize ()
	{
		// At half the screen NextBt's rect is expected at 40x20, and 326,70 is roughly the 960x640
		// spot 653,141 halved; finally restores the shared size for later tests.
		Screen.width = 480;
		Screen.height = 320;
		try
		{
			Host.Start ("Help");
			Host.Wait (2.5f);
			Rect next = Game.Get ("NextBt").guiTexture.GetScreenRect ();
			Assert.Equal (new [] { 40f, 20f }, new [] { next.width, next.height });
			Host.Click (326, 70);
			Assert.Contains ("board2..", Engine.log);
		}
		finally
		{
			Screen.width = 960;
			Screen.height = 640;
		}
	}
}
