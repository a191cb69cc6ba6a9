using UnityEngine;

/// <summary>
/// The lobby's launcher of the rune stone screen: builds the screen and opens it for fromType.
/// </summary>
public class GameUI_Con_GameStone : GameUIConbase
{
	public StoneFromType fromType;

	public override void InitData()
	{
		base.InitData();
		uiObj.GetComponent<GameUI_GameStone>().OpenGameStonePanel(fromType, null, null);
	}
}
