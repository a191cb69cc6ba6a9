/*
 * Forwards analytics events only after Init; before it, every call does nothing. Register,
 * CreateRole and Pay go to AppsFlyer, and Pay's value is the amount and order id joined by "|".
 * Login and Upgrade call TalkingData tracing on SDKManager.
 */
using UnityEngine;

public class StatisticsManager : HxSingleton<StatisticsManager>
{
	private bool isInit;

	public void Init()
	{
		isInit = true;
	}

	public void Register()
	{
		if (isInit)
		{
			AppsFlyer.trackEvent("Register", InitData.Instance.deviceId);
		}
	}

	public void CreateRole()
	{
		if (isInit)
		{
			AppsFlyer.trackEvent("CreateRole", GamePlayer.Instance.data.playerId);
		}
	}

	public void Login()
	{
		if (isInit)
		{
			SDKManager.ins.TalkingDataTraceLogin();
		}
	}

	public void Upgrade()
	{
		if (isInit)
		{
			SDKManager.ins.TalkingDataTracePlayerLevel();
		}
	}

	public void Pay(string amount, string orderId)
	{
		if (isInit)
		{
			AppsFlyer.trackEvent("Pay", amount + "|" + orderId);
		}
	}
}
