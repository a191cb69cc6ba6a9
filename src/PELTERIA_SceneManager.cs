using UnityEngine;

public class PELTERIA_SceneManager : HxSingleton<PELTERIA_SceneManager>
{
	public void BeginLoadResetCity()
	{
		SceneManager.Ins.LoadSlowly(SceneManager.SCENE.City);
	}

	public void BeginLoadFightScene(SceneManager.SCENE scene, FightType type)
	{
		SceneManager.Ins.LoadLoadingScene(scene, type);
	}

	public void LoadFightGomeBackScene()
	{
		SceneManager.Ins.FightSceneReset();
		Application.LoadLevelAsync(SceneManager.Ins.NowScene);
	}
}
