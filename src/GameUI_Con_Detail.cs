using UnityEngine;

/// <summary>
/// Launcher of a rune stone's detail panel: SetData, then InstanceUIObj shows that stone.
/// </summary>
public class GameUI_Con_Detail : GameUIConbase
{
	public static GameUI_Con_Detail Ins;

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
		uiObj.GetComponent<GameUI_Detail_Stone>().InitData(stone, fromType);
	}
}
