using UnityEngine;

/// <summary>
/// The waiting overlay shown while a request is out.
/// </summary>
public class GameUI_Neting : GameUI
{
	public static GameUI_Neting Ins;

	public GameObject netingObj;

	void Awake()
	{
		Ins = this;
	}

	public override void OpenUI(GameUIType type)
	{
		base.OpenUI(type);
		netingObj.SetActive(true);
	}

	public override void CloseUI(GameUIType type)
	{
		base.CloseUI(type);
		netingObj.SetActive(false);
	}
}
