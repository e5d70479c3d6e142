/*
 * Runs Level1's 30 s countdown, checking the per-second ticks and labels, a horn at each multiple
 * of five, the digits and the train start at zero, plus ResetTimer and starting early by tapping
 * Start.
 */
using UnityEngine;
using Xunit;

public class LevelClockTests
{
	/// <summary>Counts the digit chain's first step, which is sent to the StartGame object.</summary>
	class Twos : MonoBehaviour
	{
		/// <summary>
		/// Static so it can be read without the component; reset before use since statics outlive
		/// each test.
		/// </summary>
		public static int calls;
		void twos () { calls++; }
	}

	[Fact]
	public void ClockCountsDownWithTicksHornsAndDigitsThenStartsTheTrain ()
	{
		Game.Level ();
		Twos.calls = 0;
		Game.Get ("StartGame").AddComponent<Twos> ();
		Host.Wait (3.8f);
		Assert.Equal (5, Game.Count ("sound timer"));
		// With 0.1 s already spent in Game.Level, 3.8 s more puts the label at 27 and no horn yet,
		// the first being due at 25.
		Assert.Contains ("label 00:27", Engine.log);
		Assert.Equal (0, Game.Count ("sound horn"));
		Host.Wait (24.2f);
		foreach (int second in new [] { 25, 20, 15, 10, 5 })
		{
			// Each horn must fall between the label for its second and the next one, for 25
			// between 00:25 and 00:24.
			int from = Engine.log.IndexOf (string.Format ("label 00:{0:00}", second)), to = Engine.log.IndexOf (string.Format ("label 00:{0:00}", second - 1));
			Assert.Contains ("sound horn", Engine.log.GetRange (from, to - from));
		}
		Assert.True (Game.At ("three").y < 1);
		Assert.False (AddForce.TrainStart);
		Host.Wait (1.6f);
		Assert.Contains ("label 00:00", Engine.log);
		Assert.True (AddForce.TrainStart && camMove.me.isstart);
		Assert.Contains ("sound trainengine", Engine.log);
		Assert.DoesNotContain ("sound trainstop", Engine.log);
		Host.Wait (2);
		Assert.Contains ("sound trainstop", Engine.log);
		Assert.False (Game.Active ("123"));
		Assert.Equal (5, Game.Count ("sound horn"));
		Assert.Equal (1, Twos.calls);
		Assert.True (Game.At ("Train").z < -2);
	}

	[Fact]
	public void ResetTimerRestartsTheClockAndATapOnStartStartsAtOnce ()
	{
		Game.Level ();
		Host.Wait (3);
		Assert.Equal ("label 00:27", Engine.log.FindLast (l => l.StartsWith ("label")));
		StartGame.ResetTimer ();
		Host.Wait (0.1f);
		Assert.Equal ("label 00:30", Engine.log.FindLast (l => l.StartsWith ("label")));
		Host.Click (Game.StartX, Game.StartY);
		Assert.Contains ("sound trainstart", Engine.log);
		Assert.True (AddForce.TrainStart && camMove.me.isstart);
		int lines = Engine.log.Count;
		Host.Wait (1);
		Assert.True (Game.At ("Train").z < -1);
		// No label or tick may follow an early start, so the clock stops with the train.
		Assert.DoesNotContain (Engine.log.GetRange (lines, Engine.log.Count - lines), l => l.StartsWith ("label") || l == "sound timer");
	}

	[Fact]
	public void TrainStartsOnceWhenTheClockRunsOut ()
	{
		Game.Level (3);
		Host.Wait (6);
		Assert.Equal (1, Game.Count ("sound trainengine"));
		Assert.Equal (1, Game.Count ("sound trainstop"));
	}
}
