/*
 * Checks the paged level select: level buttons appear once each page's map arrives, Next and Back
 * move between pages, and a level button loads its level with a time based on the saved remaining
 * times.
 */
using UnityEngine;
using Xunit;

public class SelectLevelTests
{
	/// <summary>
	/// Each 2 s wait lets a page's map arrive before the next tap; nexts is the count of Next taps.
	/// </summary>
	static void Page (int nexts)
	{
		Host.Start ("SelectLevel");
		Host.Wait (2);
		for (int i = 0; i < nexts; i++)
		{
			Host.Click (864, 64);
			Host.Wait (2);
		}
	}

	[Fact]
	public void PagesShowTheirButtonsOnceTheirMapArrives ()
	{
		Host.Start ("SelectLevel");
		Host.Wait (1);
		Assert.False (Game.Active ("Level1"));
		Host.Wait (1);
		Assert.True (Game.Active ("Level1"));
		Host.Click (864, 64);
		Host.Wait (1);
		Assert.False (Game.Active ("Level1") || Game.Active ("Level11"));
		Host.Wait (1);
		Assert.True (Game.Active ("Level11") && Game.Active ("BackBt"));
		Assert.Equal (0, Game.At ("Map2").x, 3);
		Host.Click (96, 64);
		Host.Wait (2);
		Assert.True (Game.Active ("Level1") && !Game.Active ("Level11") && !Game.Active ("BackBt"));
		Host.Click (864, 576);
		Assert.Contains ("scene Menu", Engine.log);
	}

	[Fact]
	public void LevelButtonsLoadTheirLevelWithTenSecondsMoreThanThePreviousLeft ()
	{
		int[] saved = new int[30];
		// Slots 3 and 23 give the two times the test expects: 7 + 10 = 17 for Level5 and 4 + 10 =
		// 14 for Level35.
		saved [3] = 7;
		saved [23] = 4;
		PlayerPrefsX.SetIntArray ("gameEnum.RemainingTime", saved);
		Page (0);
		Host.Click (144, 384);
		Assert.Contains ("scene Help", Engine.log);
		Page (0);
		Host.Click (797, 384);
		Assert.Contains ("scene Level5", Engine.log);
		Assert.Equal (17, StartGame.initTime);
		Page (2);
		Host.Click (797, 384);
		Assert.Contains ("scene Level35", Engine.log);
		Assert.Equal ("Level35", Menu.LevelNo);
		Assert.Equal (14, StartGame.initTime);
	}

	[Fact]
	public void NextOnPageTwoReachedByBackGoesToPageThree ()
	{
		Page (2);
		Host.Click (96, 64);
		Host.Wait (2);
		Assert.True (Game.Active ("Level11"));
		Host.Click (864, 64);
		Host.Wait (2);
		Assert.True (Game.Active ("Level21") && !Game.Active ("Level11"));
		Assert.Equal (0, Game.At ("Map3").x, 3);
	}
}
