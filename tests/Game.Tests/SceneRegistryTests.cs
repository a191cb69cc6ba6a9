/*
 * Checks SceneManager's scene bookkeeping. LoadFightSlowly sets the fight type on Stage and
 * FightResultManager at once, and remembers the City it left as TempScene. LoadSlowly and
 * FightSceneReset then swap NowScene and TempScene.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class SceneRegistryTests : EngineTest
	{
		[Fact]
		public void AFightLoadsItsSceneByTagKeepsTheSceneToReturnToAndResetSwapsThem()
		{
			SceneManager scenes = SceneManager.Ins;
			scenes.NowScene = string.Empty;
			Application.LoadLevel("City");
			Engine.Step();

			AsyncOperation load = scenes.LoadFightSlowly(SceneManager.SCENE.Pve, FightType.PVE);
			Assert.Equal(FightType.PVE, HxSingleton<Stage>.Ins.type);
			Assert.Equal(FightType.PVE, HxSingleton<FightResultManager>.Ins.types);
			// The load is not finished inside the call; it completes on the next Engine.Step.
			Engine.Step();
			Assert.True(load.isDone);
			Assert.Equal("Battle_PVE", Application.loadedLevelName);
			Assert.Equal("City", scenes.TempScene);

			scenes.LoadSlowly(SceneManager.SCENE.Tower);
			Assert.Equal("Battle_Tower", scenes.NowScene);
			Assert.Equal("Battle_PVE", scenes.TempScene);
			scenes.FightSceneReset();
			Assert.Equal("Battle_PVE", scenes.NowScene);
			Assert.Equal("Battle_Tower", scenes.TempScene);
		}
	}
}
