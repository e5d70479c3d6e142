/*
 * Checks Level1's arrows: a tap on the switch arrow swaps straight and turn tracks and their arrow
 * art, the rotate arrow steps through three tracks, and after the start taps only play a sound.
 */
using UnityEngine;
using Xunit;

public class TrackTests
{
	[Fact]
	public void TapOnTheArrowSwitchesTracksAndArtAndTheNextTapSwitchesBack ()
	{
		Game.Level ();
		Assert.True (Game.Get ("ArrowStraight(Clone)") && Game.Active ("StraightTrack") && Game.Active ("Buffer"));
		Host.Click (Game.ArrowX, Game.ArrowY);
		Host.Wait (0.1f);
		Assert.Contains ("sound arrowtrack", Engine.log);
		Assert.True (Game.Active ("TurnTrack") && !Game.Active ("StraightTrack") && !Game.Active ("Buffer"));
		// Exactly one arrow clone exists at a time: the other is no longer found.
		Assert.True (Game.Get ("ArrowTurn(Clone)") && !Game.Get ("ArrowStraight(Clone)"));
		Host.Click (Game.ArrowX, Game.ArrowY);
		Host.Wait (0.1f);
		Assert.True (Game.Active ("StraightTrack") && !Game.Active ("TurnTrack"));
		Assert.True (Game.Get ("ArrowStraight(Clone)") && !Game.Get ("ArrowTurn(Clone)"));
	}

	[Fact]
	public void RotateArrowShowsTheNextTrackAndTextureOnEachTapWrappingRound ()
	{
		Game.Level ();
		// Starting from track 1, taps show 2, then 3, then wrap to 1, with each texture matching
		// its track.
		foreach (int shown in new [] { 2, 3, 1 })
		{
			Host.Click (Game.RotateX, Game.ArrowY);
			for (int i = 1; i <= 3; i++)
			{
				Assert.Equal (i == shown, Game.Active ("RotateTrack" + i));
				Assert.Equal (i == shown, Game.Active ("RotateTexture" + i));
			}
		}
	}

	[Fact]
	public void AfterTheStartATapOnAnArrowOnlySounds ()
	{
		Game.Level ();
		Host.Click (Game.StartX, Game.StartY);
		Host.Click (Game.ArrowX, Game.ArrowY);
		Host.Click (Game.RotateX, Game.ArrowY);
		Assert.Contains ("sound arrowtrack", Engine.log);
		Assert.True (Game.Active ("StraightTrack") && !Game.Active ("TurnTrack"));
		Assert.True (Game.Active ("RotateTrack1") && !Game.Active ("RotateTrack2"));
	}
}
