using UnityEngine;

/// <summary>
/// The god realm's attack panel, on the monster of MessageId (set before it loads).
/// </summary>
public class GameUI_GameGodAttack : GameUI
{
	public static string MessageId;

	public override void CloseUI(GameUIType type)
	{
		base.CloseUI(type);
		Destroy(gameObject);
	}
}
