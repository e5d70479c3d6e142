/*
 * Opens LevelComplete and checks its timed show: the popup ad at once, the board, buttons and cup
 * settling by about 2 s, fireworks that come and go, the stars, and what each button does.
 */
using UnityEngine;
using Xunit;

public class LevelCompleteTests
{
	[Fact]
	public void ScreenAsksForAdsShowsBoardButtonsCupFireworksAndStars ()
	{
		Host.Start ("LevelComplete");
		Assert.Contains ("ad ShowPopupAd LEVEL_COMPLETE", Engine.log);
		Host.Wait (2.1f);
		Assert.Equal (0.5f, Game.At ("HomeBTN").x, 3);
		Assert.Equal (0.15f, Game.At ("MoreGamesBTN").y, 3);
		Assert.Equal (0.835f, Game.At ("LevelcomTxt").y, 3);
		Assert.Equal (0.6f, Game.Get ("cup1").guiTexture.color.a);
		Assert.True (Game.Get ("Fireworks(Clone)"));
		Host.Wait (0.5f);
		Assert.Equal (0, Game.Get ("cup1").transform.localScale.x, 3);
		Assert.Contains ("ad ShowAd LEVEL_COMPLETE", Engine.log);
		Assert.Null (Game.Get ("Fireworks(Clone)"));
		Host.Wait (0.5f);
		Assert.True (Game.Get ("Fireworks2(Clone)"));
		Host.Wait (2);
		Assert.Null (Game.Get ("Fireworks2(Clone)"));
		Assert.Equal (1, Game.Get ("Star1").guiTexture.color.a);
		Assert.Equal (0, Game.Get ("Star1").transform.localScale.x);
	}

	[Fact]
	public void ButtonsAskTheAdsServiceAndHomeWaitsForTheStoreToClose ()
	{
		Host.Start ("LevelComplete");
		Host.Wait (2);
		Host.Click (576, 96);
		Assert.Contains ("ad ShowMoreGames", Engine.log);
		Host.Click (288, 96);
		Assert.Contains ("ad Share", Engine.log);
		// With isStore set, Home must load nothing; once it is cleared the same click loads the
		// menu.
		Store.mee.isStore = true;
		Host.Click (480, 96);
		Assert.DoesNotContain ("scene menu_test", Engine.log);
		Store.mee.isStore = false;
		Host.Click (480, 96);
		Assert.Contains ("scene menu_test", Engine.log);
	}

	[Fact]
	public void StarsAnimateInTurn ()
	{
		Host.Start ("LevelComplete");
		Host.Wait (3.5f);
		Assert.Equal (1, Game.Get ("Star1").guiTexture.color.a);
		// Star1 full while Star3 is not yet shows the stars fade in one after another, not
		// together.
		Assert.NotEqual (1, Game.Get ("Star3").guiTexture.color.a);
		Host.Wait (1);
		for (int i = 2; i <= 3; i++)
		{
			Assert.Equal (1, Game.Get ("Star" + i).guiTexture.color.a);
			Assert.Equal (0, Game.Get ("Star" + i).transform.localScale.y);
		}
	}

	[Fact]
	public void PlayLoadsAndUnlocksTheNextLevelKeepingLaterUnlocks ()
	{
		// Run with 0 and with 9 saved: finishing level 4 must raise unlocks to 5 but never lower a
		// higher value, so 0 gives 5 and 9 stays 9.
		foreach (int saved in new [] { 0, 9 })
		{
			PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, saved);
			Menu.CurrentLevel = 4;
			Host.Start ("LevelComplete");
			Host.Wait (2);
			Host.Click (384, 96);
			Assert.Contains ("scene Level5", Engine.log);
			Assert.Equal (System.Math.Max (5, saved), PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
		}
	}
}
