using UnityEngine;

/// <summary>
/// A panel of the god realm hub (GameUI_God), which swaps its panels through Ins.
/// </summary>
public class GameUI_GameGodRankInfo : GameUI
{
	public static GameUI_GameGodRankInfo Ins;

	void Awake()
	{
		Ins = this;
	}

	void OnDestroy()
	{
		Ins = null;
	}
}
