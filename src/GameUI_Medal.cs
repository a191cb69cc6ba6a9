using UnityEngine;

/// <summary>
/// The medal screen of the City: it looks for the opponents holding a chip the player lacks, starts
/// the grab's fight, and on the way back from it shows the grab's result.
/// </summary>
public class GameUI_Medal : GameUI
{
	public static GameUI_Medal Ins;

	public UIButtonMessage btMsg;
	public GameObject mainPanel;
	public GameUI_Ctrl_GrabManager grabManager;
	public GameUI_Ctrl_GrabResult grabResult;

	void Awake()
	{
		Ins = this;
		ServerMedal.Instance.serverMedalListCallBack += HandleMedalList;
		ServerMedal.Instance.serverGrabOverCallBack += HandleGrabOver;
	}

	void OnDestroy()
	{
		ServerMedal.Instance.serverMedalListCallBack -= HandleMedalList;
		ServerMedal.Instance.serverGrabOverCallBack -= HandleGrabOver;
	}

	void Start()
	{
		// Back from the grab's fight: its end goes to the server before the result shows.
		if (HxSingleton<FightResultManager>.Ins.types == FightType.PVP && SceneManager.Ins.TempScene == "Battle_Medal")
		{
			ServerMedal.Instance.GrabOver(HxSingleton<FightResultManager>.Ins.isSuccess);
		}
	}

	/// <summary>
	/// Opens on the first medal the player holds and its first chip missing (its first chip when none
	/// is missing); with no medal the main panel stays.
	/// </summary>
	public override void OpenUI(GameUIType type)
	{
		base.OpenUI(type);
		if (GameMedal.Instance.medals.Count == 0)
		{
			return;
		}
		GameMedalCtrl medal = GameMedal.Instance.medals[0];
		GameMedal.Instance.tempClickMedal = medal;
		GetMedalList(medal.id + "_" + (Mathf.Max(System.Array.IndexOf(medal.chips, 0), 0) + 1));
	}

	public void GetMedalList(string chipId)
	{
		GameMedal.Instance.tempClickChipId = chipId;
		ServerMedal.Instance.GetMedalList(chipId);
	}

	void HandleMedalList(ServerMedalEnemy[] enemies)
	{
		GameMedal.Instance.tempEnemyArray = enemies;
		mainPanel.SetActive(false);
		grabManager.gameObject.SetActive(true);
		grabManager.Init();
	}

	public void ShowMainPanel()
	{
		mainPanel.SetActive(true);
	}

	public void GrabMedal(string chipId, string roleId)
	{
		GameMedal.Instance.tempClickChipId = chipId;
		GameBattles.Instance.gameEnterBattleCallBack += HandleGrabEnter;
		ServerMedal.Instance.GrabMedal(chipId, roleId);
	}

	void HandleGrabEnter(string fieldId, int battleType)
	{
		GameBattles.Instance.gameEnterBattleCallBack -= HandleGrabEnter;
		PELTERIA_SceneManager.Ins.BeginLoadFightScene(SceneManager.SCENE.Medal, FightType.PVP);
	}

	void HandleGrabOver(bool hasGrabbedChip)
	{
		GameMedal.Instance.hasGrabbedChip = hasGrabbedChip;
		AppearUI();
		grabResult.gameObject.SetActive(true);
		grabResult.Init();
	}
}
