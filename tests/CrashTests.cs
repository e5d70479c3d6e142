/*
 * Crashes Level1 by starting the train with the arrow untouched, then checks the fail screen's
 * buttons, the ads and scene loads in the Engine log, and the store page.
 */
using UnityEngine;
using Xunit;

public class CrashTests
{
	/// <summary>Started at once with the arrow left alone, the train hits the Buffer; the buttons are in place 1.1 s later.</summary>
	static void Crash ()
	{
		Game.Level ();
		Host.Click (Game.StartX, Game.StartY);
		Host.Wait (4.5f);
		Assert.False (Game.Active ("Tryagain"));
		Host.Wait (2.5f);
	}

	[Fact]
	public void CrashShowsTheFailScreenWhoseButtonsSlideInAndAsksForTheAd ()
	{
		Crash ();
		Assert.True (crashcheck.Levelfail && Game.Active ("Tryagain"));
		Assert.True (Game.At ("Train").z > -7.1f);
		Assert.Equal (0.32f, Game.At ("HomeBT").y, 3);
		Assert.Equal (0.47f, Game.At ("Tryagainbtn").x, 3);
		Assert.Contains ("ad ShowAd LEVEL_FAIL", Engine.log);
		Host.Click (595, 205);
		Assert.Contains ("ad ShowMoreGames", Engine.log);
		// Retry is expected to load the level Menu.LevelNo names, so Level7 here shows the target
		// comes from that field.
		Menu.LevelNo = "Level7";
		Host.Click (451, 205);
		Assert.Contains ("scene Level7", Engine.log);
		Assert.False (crashcheck.Levelfail);
		Crash ();
		Host.Click (317, 205);
		Assert.Contains ("scene menu_test", Engine.log);
	}

	[Fact]
	public void StoreSlidesInLogsEachBuyAndBackSlidesItOut ()
	{
		Crash ();
		Assert.False (Game.Active ("StorePage"));
		Host.Click (864, 576);
		Assert.True (Game.Active ("StorePage") && Store.mee.isStore);
		Host.Wait (0.6f);
		Assert.Equal (0, Game.At ("StorePage").x, 3);
		for (int i = 1; i <= 6; i++)
			Host.Click (96 + 144 * (i - 1), 384);
		string[] bought = { "no ads willcome", "5 seconds purchased", "10 seconds purchased", "30 seconds purchased", "60 seconds purchased", "180 seconds purchased" };
		Assert.Equal (bought, Engine.log.GetRange (Engine.log.Count - 6, 6));
		Host.Click (96, 576);
		Assert.False (Store.mee.isStore);
		Host.Wait (0.6f);
		Assert.Equal (3, Game.At ("StorePage").x, 3);
	}
}
