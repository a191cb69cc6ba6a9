using UnityEngine;

/// <summary>
/// A rune stone's detail panel: its card, and an upgrade button that opens the upgrade panel.
/// </summary>
public class GameUI_Detail_Stone : MonoBehaviour
{
	public delegate void DetailPanelUpgradeStoneCallBack();

	public static GameUI_Detail_Stone Ins;

	public GameUI_Ctrl_Stone stoneCard;

	public event DetailPanelUpgradeStoneCallBack detailPanelUpgradeStoneCallBack;

	private GameStoneCtrl stone;
	private StoneFromType fromType;

	void Awake()
	{
		Ins = this;
	}

	public void InitData(GameStoneCtrl stone, StoneFromType type)
	{
		this.stone = stone;
		fromType = type;
		stoneCard.stoneId = stone.id;
		stoneCard.Init();
	}

	public void ClickUpgrade()
	{
		GameUI_Con_UpgradeStone.Ins.SetData(stone, fromType);
		GameUI_Con_UpgradeStone.Ins.InstanceUIObj();
		if (detailPanelUpgradeStoneCallBack != null)
		{
			detailPanelUpgradeStoneCallBack();
		}
		ClickClose();
	}

	public void ClickClose()
	{
		Destroy(gameObject);
	}
}
