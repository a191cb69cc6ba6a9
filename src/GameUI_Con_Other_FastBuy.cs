using UnityEngine;

/// <summary>
/// Launcher of the quick-buy screen for the item the player lacks.
/// </summary>
public class GameUI_Con_Other_FastBuy : GameUIConbase
{
	public static ItemUseType type;

	private static GameUI_Con_Other_FastBuy ins;

	public static GameUI_Con_Other_FastBuy Ins
	{
		get
		{
			if (ins == null)
			{
				GameObject go = new GameObject("GameUI_Con_Other_FastBuy");
				ins = go.AddComponent<GameUI_Con_Other_FastBuy>();
				ins.uiObjName = "GameUI_FastBuy";
			}
			return ins;
		}
	}
}
