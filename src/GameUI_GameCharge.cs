using System;
using UnityEngine;

/// <summary>
/// The recharge screen: VIP progress and the pack list (chargeCtrl), the pay-card and first-pay
/// panels; a pay notice refreshes it while it is open.
/// </summary>
public class GameUI_GameCharge : GameUI
{
	public static GameUI_GameCharge Ins;

	public GameUI_Ctrl_Charge chargeCtrl;

	void Awake()
	{
		Ins = this;
	}

	void Start()
	{
		OpenUI(GameUIType.NONE);
	}

	public override void OpenUI(GameUIType type)
	{
		base.OpenUI(type);
		chargeCtrl.Init();
	}

	public void ClickClose()
	{
		CloseUI(GameUIType.NONE);
	}

	public override void CloseUI(GameUIType type)
	{
		base.CloseUI(type);
		GameUI_MainManager.uiManager.uiAppear = false;
		GameUI_MainManager.uiManager.nowType = GameUIType.NONE;
		GameUI_CallBack.Instance.GameUIAppear();
		chargeCtrl.Release();
		Destroy(gameObject);
	}
}
