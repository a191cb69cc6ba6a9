using UnityEngine;

/// <summary>
/// A panel of the god realm hub (GameUI_God), which swaps its panels through Ins.
/// </summary>
public class GameUI_GameGodMonsterList : GameUI
{
	public static GameUI_GameGodMonsterList Ins;

	void Awake()
	{
		Ins = this;
	}

	void OnDestroy()
	{
		Ins = null;
	}

	public override void CloseUI(GameUIType type)
	{
		base.CloseUI(type);
		Destroy(gameObject);
	}
}
