/*
 * Steps the engine 100 frames and counts how often a 0.5 s Ticker reports that its time has run.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class TickerTests : EngineTest
	{
		[Fact]
		public void TickerFiresOnceItsTimeHasRunAndStartsOverFromZero()
		{
			Ticker timer = new Ticker();
			int fired = 0;
			for (int frame = 0; frame < 100; frame++)
			{
				Engine.Step();
				if (timer.Count(0.5f))
				{
					fired++;
				}
			}
			Assert.Equal(4, fired);
		}
	}
}
