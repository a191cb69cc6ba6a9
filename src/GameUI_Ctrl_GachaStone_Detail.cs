using UnityEngine;

/// <summary>
/// The detail view the rune stone screen shows when opened on one stone (UIStone).
/// </summary>
public class GameUI_Ctrl_GachaStone_Detail : MonoBehaviour
{
	public static GameUI_Ctrl_GachaStone_Detail instance;

	public GameUI_Ctrl_Stone stoneCard;

	void Awake()
	{
		instance = this;
	}

	public void InitData(GameStoneCtrl stone, StoneFromType type)
	{
		stoneCard.gameObject.SetActive(true);
		stoneCard.stoneId = stone.id;
		stoneCard.Init();
	}
}
