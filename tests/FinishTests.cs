/*
 * Plays Level1 through with the switch set, following the train past the back-check and camera
 * zones to Finish, the goods unloading and the LevelComplete load, then reads the saved remaining
 * times.
 */
using UnityEngine;
using Xunit;

public class FinishTests
{
	/// <summary>The arrow switched and the train started at 25 s: it passes every zone and reaches Finish.</summary>
	[Fact]
	public void TrainRunsThroughTheZonesToFinishUnloadsAndSavesTheTimeLeft ()
	{
		Menu.CurrentLevel = 1;
		Game.Level ();
		int[] saved = new int[30];
		// Slot 5 holds 9 so the end can show that finishing level 1 writes its 25 s to slot 0 and
		// leaves the other slots.
		saved [5] = 9;
		PlayerPrefsX.SetIntArray ("gameEnum.RemainingTime", saved);
		// A non-zero angle makes the later reset to 0 observable.
		camfollow.angle = 45;
		Host.Click (Game.ArrowX, Game.ArrowY);
		Host.Wait (5);
		Host.Click (Game.StartX, Game.StartY);
		Assert.Equal (25, StartGame.totalTime);
		Host.Wait (1);
		Assert.True (Game.Active ("Track2") && !Game.Active ("Track1"));
		Host.Wait (1.5f);
		Assert.True (Move.isbackcheck);
		Assert.Equal ("Backcheck1", Backcheck.Backname);
		// While the back-check is on, the wagon is expected at the train's exact position.
		Assert.Equal (Game.At ("Train"), Game.At ("Wagon"));
		Host.Wait (1.5f);
		Assert.False (Move.isbackcheck);
		Assert.True (Camcheck.iscamcheck);
		Host.Wait (3);
		Assert.Equal (1, Move.finishcount);
		Assert.False (crashcheck.Levelfail);
		GameObject goods = Game.Get ("Goods");
		Assert.True (goods.renderer.enabled && goods.transform.FindChild ("Goods").renderer.enabled);
		Assert.Null (goods.transform.parent);
		Host.Wait (3);
		Assert.Equal (-3, Game.At ("Goodstransfer").x, 2);
		Assert.Equal (3, goods.transform.position.x, 2);
		Assert.False (Camcheck.iscamcheck);
		Assert.Equal (0, camfollow.angle);
		Host.Wait (2.2f);
		Assert.Equal (0.5f, goods.transform.position.y, 2);
		Assert.DoesNotContain ("scene LevelComplete", Engine.log);
		Host.Wait (0.5f);
		Assert.Contains ("scene LevelComplete", Engine.log);
		Assert.Equal (new [] { 25, 9 }, new [] { PlayerPrefsX.GetIntArray ("gameEnum.RemainingTime") [0], PlayerPrefsX.GetIntArray ("gameEnum.RemainingTime") [5] });
	}
}
