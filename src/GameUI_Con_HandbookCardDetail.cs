using UnityEngine;

/// <summary>
/// Builds the handbook's creature detail page (GameUI_HandbookCardDetail) under itself.
/// </summary>
public class GameUI_Con_HandbookCardDetail : GameUIConbase
{
	public static GameUI_Con_HandbookCardDetail Ins;

	void Awake()
	{
		Ins = this;
	}

	void OnDestroy()
	{
		Ins = null;
	}
}
