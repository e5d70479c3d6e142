/*
 * Watches the menu train run to finish, get put back near z 0 by 3 s, and set off again at speed
 * 0.023.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void TrainRunsToFinishIsPutBackAndRunsAgain ()
	{
		Host.Start ("menu_test");
		Host.Wait (2.8f);
		Assert.True (Game.At ("Train").z < -3.5f);
		Host.Wait (0.2f);
		Assert.True (Game.At ("Train").z > -0.5f);
		Assert.Equal (0.023f, MenuAddForce.Speed);
		float back = Game.At ("Train").z;
		Host.Wait (0.3f);
		Assert.True (Game.At ("Train").z < back - 0.3f);
	}
}
