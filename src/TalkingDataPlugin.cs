/*
 * Wraps TalkingData game-analytics calls for starting and ending sessions, logging login events,
 * setting player level and server on the account, and reporting charges. Most calls are skipped in
 * the macOS and Windows editors, but the two pay methods are not. SessionStarted must run first,
 * because it stores the account that TracePlayerInfo reads.
 */
using System.Collections.Generic;
using UnityEngine;

public class TalkingDataPlugin
{
	public static TDGAAccount account;

	public static void SessionStarted(string appKey, string channelId)
	{
		if ((Application.platform != RuntimePlatform.OSXEditor) && (Application.platform != RuntimePlatform.WindowsEditor))
		{
			TalkingDataGA.OnStart(appKey, channelId);
			account = TDGAAccount.SetAccount(InitData.Instance.deviceId);

		}
	}

	public static void SessionStopped()
	{
		if ((Application.platform != RuntimePlatform.OSXEditor) && (Application.platform != RuntimePlatform.WindowsEditor))
		{
			TalkingDataGA.OnEnd();

		}
	}

	public static void TraceLogin(string eventId)
	{
        if ((Application.platform != RuntimePlatform.OSXEditor) && (Application.platform != RuntimePlatform.WindowsEditor))
		{
			Dictionary<string, object> info = new Dictionary<string, object>();
			info.Add("login", string.Empty);
			TalkingDataGA.OnEvent(eventId, info);
		}
	}

	public static void TracePlayerInfo(int level, int zone)
	{
		if ((Application.platform != RuntimePlatform.OSXEditor) && (Application.platform != RuntimePlatform.WindowsEditor) && (account != null))
		{
			account.SetLevel(level);
			account.SetGameServer(zone.ToString());

		}
	}

	public static void TracePayRequest(OrderInfo info)
	{
		// The virtual currency amount is ten times the money: 6 becomes 60.
		TDGAVirtualCurrency.OnChargeRequest(info.orderId, info.orderTitle, info.money, "CNY", info.money * 10, "XXXXXSDK");
	}

	public static void TracePaySuccess(string orderNum)
	{
		TDGAVirtualCurrency.OnChargeSuccess(orderNum);
	}
}
