// Stand-in for the TalkingData game analytics SDK: every call is accepted and printed.
using System.Collections.Generic;
using UnityEngine;

public static class TalkingDataGA
{
	public static void OnStart(string appId, string channelId) { Debug.Log("[talkingdata] start " + appId + " " + channelId); }

	public static void OnEnd() { Debug.Log("[talkingdata] end"); }

	public static void OnEvent(string actionId, Dictionary<string, object> parameters)
	{
		Debug.Log("[talkingdata] event " + actionId + " " + string.Join(",", parameters.Keys));
	}
}

public class TDGAAccount
{
	public static TDGAAccount SetAccount(string accountId)
	{
		Debug.Log("[talkingdata] account " + accountId);
		return new TDGAAccount();
	}

	public void SetLevel(int level) { Debug.Log("[talkingdata] level " + level); }

	public void SetGameServer(string gameServer) { Debug.Log("[talkingdata] server " + gameServer); }
}

public static class TDGAVirtualCurrency
{
	public static void OnChargeRequest(string orderId, string iapId, double currencyAmount, string currencyType, double virtualCurrencyAmount, string paymentType)
	{
		Debug.Log("[talkingdata] charge request " + orderId + " " + currencyAmount + " " + currencyType + " " + virtualCurrencyAmount + " " + paymentType);
	}

	public static void OnChargeSuccess(string orderId) { Debug.Log("[talkingdata] charge success " + orderId); }
}
