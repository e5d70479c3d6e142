/*
 * Steps the Help tutorial through its three boards with Next and checks that the last tap loads
 * Level1; the assembly attribute runs all tests serially since they share static engine state.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class TutorialTests
{
	[Fact]
	public void NextStepsThroughTheBoardsAndGoLoadsLevel1 ()
	{
		Host.Start ("Help");
		Host.Wait (0.5f);
		Host.Click (653, 64);
		Host.Wait (2);
		Assert.Contains ("board1..", Engine.log);
		Assert.DoesNotContain ("scene Level1", Engine.log);
		Host.Click (653, 141);
		Host.Wait (1);
		Assert.Contains ("board2..", Engine.log);
		Assert.False (GameObject.Find ("DirectionArrow"));
		Host.Click (653, 141);
		Host.Wait (3);
		Assert.Contains ("board3..", Engine.log);
		Assert.Equal (0.25f, GameObject.Find ("Board3").transform.position.y, 3);
		Assert.False (GameObject.Find ("NextBt"));
		Host.Click (653, 141);
		Host.Wait (0.1f);
		Assert.Contains ("scene Level1", Engine.log);
	}
}
