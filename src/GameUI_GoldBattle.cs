using UnityEngine;

/// <summary>
/// The gold-battle screen of the City: a row per gold battle, and the entry to its fight.
/// </summary>
public class GameUI_GoldBattle : GameUI
{
	public static GameUI_GoldBattle Ins;

	public GameUI_Ctrl_GoldBattle[] items;

	void Awake()
	{
		Ins = this;
	}

	public override void OpenUI(GameUIType type)
	{
		base.OpenUI(type);
		foreach (GameUI_Ctrl_GoldBattle item in items)
		{
			item.Init(ClientGoldBattle.Instance.datas[item.index]);
		}
	}

	/// <summary>A gold battle has one field, named as the battle.</summary>
	public void EnterGoldBattle(string stageId)
	{
		GameBattles.Instance.gameEnterBattleCallBack += HandleGoldBattleEnter;
		GameBattles.Instance.EnterBattle(stageId, stageId);
	}

	void HandleGoldBattleEnter(string fieldId, int battleType)
	{
		GameBattles.Instance.gameEnterBattleCallBack -= HandleGoldBattleEnter;
		PELTERIA_SceneManager.Ins.BeginLoadFightScene(SceneManager.SCENE.Gold, FightType.Elite);
	}
}
