using UnityEngine;

/// <summary>
/// The controls of the stone upgrade panel: the stone's card, the gold price of the next level and
/// the upgrade button.
/// </summary>
public class GameUI_Ctrl_UpgradeStone : MonoBehaviour
{
	public static GameUI_Ctrl_UpgradeStone instance;

	public GameUI_Ctrl_Stone stoneCard;
	public UILabel costLabel;

	private GameStoneCtrl stone;

	void Awake()
	{
		instance = this;
	}

	public void Init(GameStoneCtrl stone)
	{
		this.stone = stone;
		stoneCard.stoneId = stone.id;
		stoneCard.Init();
		costLabel.text = (stone.level * ClientBaseConfig.Instance.data.stoneUpgradeGold).ToString();
	}

	public void ClickUpgrade()
	{
		GameStone.Instance.UpgradeStone(stone.id);
	}

	public void Release()
	{
		stoneCard = null;
		costLabel = null;
	}
}
