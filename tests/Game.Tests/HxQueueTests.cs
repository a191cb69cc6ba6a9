/*
 * Checks HxQueue as a capped, keyed cache. Add refuses a key it already holds, and Replace reports
 * whether the key was there before. Going past MaxCount, by Add or by Push, drops the oldest
 * entry, and later entries move down to index 0.
 */
using Xunit;

namespace Game.Tests
{
	public class HxQueueTests : EngineTest
	{
		[Fact]
		public void AddingPastMaxCountDropsTheOldestKey()
		{
			HxQueue<string> cache = new HxQueue<string> { MaxCount = 2 };
			Assert.True(cache.Add("a", "A"));
			Assert.True(cache.Add("b", "B"));
			// The refused second Add leaves "B" stored under "b", which cache[0] shows after "a"
			// is dropped.
			Assert.False(cache.Add("b", "other"));
			Assert.True(cache.Add("c", "C"));

			Assert.Equal(2, cache.Count);
			Assert.False(cache.Check("a"));
			Assert.Equal("B", cache[0]);
			Assert.Equal("C", cache["c"]);
		}

		[Fact]
		public void ReplaceOverwritesAnExistingKeyAndAddsAMissingOne()
		{
			HxQueue<int> cache = new HxQueue<int>();
			Assert.False(cache.Replace("hp", 10));
			Assert.True(cache.Replace("hp", 20));
			Assert.Equal(20, cache["hp"]);
			cache.Remove(5);
			Assert.Equal(1, cache.Count);
		}

		[Fact]
		public void PushOnAFullQueueDropsTheOldestAndKeepsTheNewValue()
		{
			HxQueue<string> cache = new HxQueue<string> { MaxCount = 2 };
			cache.Push("A");
			cache.Push("B");
			cache.Push("C");

			Assert.Equal(2, cache.Count);
			Assert.Equal("B", cache[0]);
			Assert.Equal("C", cache[1]);
			// A pushed value can also be read by a string key: "C" was the third push and answers
			// to "2".
			Assert.Equal("C", cache["2"]);
		}
	}
}
