using UnityEngine;

/// <summary>
/// The waiting overlay (uiCtrl) shown while a request is out.
/// </summary>
public class GameUI_Neting : GameUI
{
	public static GameUI_Neting Ins;

	void Awake()
	{
		Ins = this;
	}
}
