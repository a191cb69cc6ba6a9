/*
 * Maps SCENE values to scene names, keeps NowScene and the previous scene in TempScene, and starts
 * loads. Every loading path saves the player position when a PlayerMoveCtrl exists and fills the
 * map on first use. It then shifts NowScene into TempScene before overwriting it. The fight
 * variants first give the fight type to Stage and FightResultManager. The loading-scene variants
 * load LoadScene while NowScene names the target.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneManager : HxSingleton<SceneManager>
{
	/// <summary>
	/// Each value here gets a SceneNames entry in Init, so lookups by any declared value succeed.
	/// </summary>
	public enum SCENE
	{
        Guide,
        Guide_AutoSkill,
        Guide_Support,
		Gold,
		Pve,
		Pvp,
        Medal,
		Pvb,
        Catch,
		Tower,
        Elite,
		Reward,
		Lobby,
        City,
        FieldMap,
        GoogleMap,
	}

	public bool LoadLobby = false;
	/// <summary>
	/// Name of the scene most recently requested. TempScene holds the one before it.
	/// </summary>
	public string NowScene = string.Empty;
	public string TempScene = string.Empty;
	public Dictionary<SCENE, string> SceneNames = new Dictionary<SCENE, string>();

	private void Init()
	{
		// Filling only an empty map keeps Add from throwing on keys already present when Init runs
		// again.
		if (SceneNames.Count <= 0)
		{
            //PVE -> 引导战斗
            SceneNames.Add(SCENE.Guide, "Guide");

            //PVE -> 引导战斗
            SceneNames.Add(SCENE.Guide_Support, "Battle_Support");

            //PVE -> 引导战斗
            SceneNames.Add(SCENE.Guide_AutoSkill, "Battle_AutoSkill");

            //PVP ->竞技场战斗
            SceneNames.Add(SCENE.Pvp, "Battle_PVP");

            //PVP ->竞技场战斗
            SceneNames.Add(SCENE.Medal, "Battle_Medal");

            //PVE -> 副本战斗
            SceneNames.Add(SCENE.Pve, "Battle_PVE");

            //PVE -> 金币战斗
            SceneNames.Add(SCENE.Gold, "Battle_Gold");

            //PVE -> 精灵捕获战斗
            SceneNames.Add(SCENE.Catch, "Battle_Catch");

            //PVE -> 精灵PVB 战斗
            SceneNames.Add(SCENE.Pvb, "Battle_PVB");

            //PVE -> 爬塔战斗
            SceneNames.Add(SCENE.Tower, "Battle_Tower");

            //PVE -> 扫荡战斗
            SceneNames.Add(SCENE.Elite, "Battle_Elite");

			//PVE -> 战斗结果
			SceneNames.Add(SCENE.Reward, "Reward");

			SceneNames.Add(SCENE.Lobby, "Lobby");

            SceneNames.Add(SCENE.City, "City");

            SceneNames.Add(SCENE.FieldMap, "FieldMap");

            SceneNames.Add(SCENE.GoogleMap, "GoogleMap");
		}
	}

	private void Load(SCENE tag)
	{
        if (PlayerMoveCtrl.instance != null)
        {
            PlayerMoveCtrl.instance.SavePlayerPos();
        }
        Init();
		Debug.Log("Load Scene: " + tag);
		// TempScene must be copied before NowScene changes. Unlike LoadSlowly, this path leaves
		// TempScene empty on the first load.
		TempScene = NowScene;
        NowScene = SceneNames[tag];
		Application.LoadLevelAsync(NowScene);
	}

    public AsyncOperation LoadSlowly(SCENE tag)
    {
        if (PlayerMoveCtrl.instance != null)
        {
            PlayerMoveCtrl.instance.SavePlayerPos();
        }
        Init();
        Debug.Log("Load Scene: " + tag);
        TempScene = NowScene;
        // On the first load NowScene is empty, so the name of the level currently loaded is used
        // instead.
        if (TempScene.Equals(string.Empty)) {
            TempScene = Application.loadedLevelName;
        }
        NowScene = SceneNames[tag];
        return Application.LoadLevelAsync(NowScene);
    }

    public void AddLevel(SCENE tag)
    {
        Init();
        Debug.Log("Add Scene: " + tag);
        // Loads by the enum name itself, not the SceneNames mapping, so the scene file must be named
        // exactly like the tag.
        Application.LoadLevelAdditiveAsync(tag.ToString());
    }

	public void Load(SCENE tag, FightType type)
	{
        // Sets the fight type before the load starts.
        Stage.Ins.type = type;
		FightResultManager.Ins.types = type;
        Debug.Log(type);
		Load(tag);
	}

	public AsyncOperation LoadFightSlowly(SCENE tag, FightType type)
	{
        Stage.Ins.type = type;
		FightResultManager.Ins.types = type;
        return LoadSlowly(tag);
	}

    public void LoadLoadingScene(SCENE tag, FightType type)
    {
        Stage.Ins.type = type;
        FightResultManager.Ins.types = type;
        if (PlayerMoveCtrl.instance != null)
        {
            PlayerMoveCtrl.instance.SavePlayerPos();
        }
        Init();
        TempScene = NowScene;
        if (TempScene.Equals(string.Empty))
        {
            TempScene = Application.loadedLevelName;
        }
        // NowScene names the target while only LoadScene is loaded.
        NowScene = SceneNames[tag];
        Application.LoadLevelAsync("LoadScene");
    }

    public void AddLoadFightScene(SCENE tag, FightType type)
    {
        Stage.Ins.type = type;
        FightResultManager.Ins.types = type;

        if (PlayerMoveCtrl.instance != null)
        {
            PlayerMoveCtrl.instance.SavePlayerPos();
        }
        Init();
        TempScene = NowScene;
        if (TempScene.Equals(string.Empty))
        {
            TempScene = Application.loadedLevelName;
        }
        NowScene = SceneNames[tag];
        // Sets LoadSceneCtrl's flag, then adds LoadScene with the non-async additive call.
        LoadSceneCtrl.wasLoadFightScene = true;
        Application.LoadLevelAdditive("LoadScene");
    }

    /// <summary>
    /// Swaps the two names: NowScene "Battle_PVE" and TempScene "Lobby" become NowScene "Lobby" and
    /// TempScene "Battle_PVE".
    /// </summary>
    public void FightSceneReset() {
        string tempScene = TempScene;
        TempScene = NowScene;
        NowScene = tempScene;
    }
}
