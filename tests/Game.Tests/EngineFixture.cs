using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>Each test starts from an empty engine with its own data folder.</summary>
	public abstract class EngineTest : IDisposable
	{
		protected EngineTest()
		{
			Environment.SetEnvironmentVariable("UNITY_DATA", Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N")));
			Engine.Reset();
		}

		public void Dispose()
		{
			Engine.Reset();
		}
	}
}
