using UnityEngine;

/// <summary>
/// The lobby's launcher of the rune stone screen: builds the screen and opens it on the draw tab.
/// </summary>
public class GameUI_Con_GameStone : GameUIConbase
{
	public override void InitData()
	{
		base.InitData();
		uiObj.GetComponent<GameUI_GameStone>().OpenGameStonePanel(StoneFromType.GachaStone, null, null);
	}
}
