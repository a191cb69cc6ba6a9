using UnityEngine;

/// <summary>
/// Launcher of the stone upgrade panel: SetData, then InstanceUIObj opens the panel on that stone.
/// </summary>
public class GameUI_Con_UpgradeStone : GameUIConbase
{
	public static GameUI_Con_UpgradeStone Ins;

	private GameStoneCtrl stone;
	private StoneFromType fromType;

	void Awake()
	{
		Ins = this;
	}

	public void SetData(GameStoneCtrl stone, StoneFromType type)
	{
		this.stone = stone;
		fromType = type;
	}

	public override void InitData()
	{
		base.InitData();
		uiObj.GetComponent<GameUI_UpgradeStone>().OpenUpgradePanel(stone, fromType);
	}
}
