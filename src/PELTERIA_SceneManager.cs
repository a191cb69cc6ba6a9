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

	/// <summary>
	/// Plays the field map's music through the scene's MusicPlayer, when the scene has one.
	/// </summary>
	public void PlayFieldMapBGM()
	{
		if (MusicPlayer.Ins != null)
		{
			MusicPlayer.Ins.Main.Play();
		}
	}

	/// <summary>
	/// Fades the scene camera in over time, then sends completeMsg to ob.
	/// </summary>
	public void SceneCameraFadeIn(string completeMsg, GameObject ob, float time)
	{
		iTween.CameraFadeTo(iTween.Hash("amount", 1, "time", time, "oncomplete", completeMsg, "oncompletetarget", ob));
	}
}
