/*
 * Connects the game's SDK platform calls to native Android methods through the base AppContext,
 * and turns native callbacks into server login, analytics and UI actions. Login goes out as
 * ShowLogin, and LoginCallBack stores the returned user ID in uId before forwarding a login
 * package to SDKServer. Pay reads that stored uId, so it expects a completed login first. Logout,
 * which ShowUserCenter also triggers, leads to LogoutCallBack, which flags a relogin and calls the
 * native ReLogin.
 */
using System;
using UnityEngine;

public class FBANDROIDManager : SDKPlatformBase
{
	private string appId = string.Empty;

	private string uId = string.Empty;

	/// <summary>
	/// Copies the app ID into the base before any SDK call uses it; the channel ID is a fixed
	/// string.
	/// </summary>
	private void Awake()
	{
		base.APPID = this.appId;
		base.CHANNELID = "KY";
	}

	public override void Init(string receiveObjName)
	{
		base.Init(receiveObjName);
		this.CallAndroidMethod("Init", new object[]
		{
			receiveObjName
		});
		// Reports init as finished right after the native call returns, without waiting for
		// InitCallBack.
		SDKManager.ins.ReplyInitCallBack();
	}

	public override void InitCallBack(SDKPackage package)
	{
		base.InitCallBack(package);
		SDKManager.ins.ReplyInitCallBack();
	}

	public override void Login()
	{
		base.Login();
		this.CallAndroidMethod("ShowLogin", new object[0]);
	}

	public override void LoginCallBack(SDKPackage package)
	{
		base.LoginCallBack(package);
		SDKPackage loginPackage = new SDKPackage();
		// Enum values travel as their integer text, so a value of 7 would be sent as "7".
		loginPackage.platformType = ((int)SDKPlatformType.FBANDROID).ToString();
		loginPackage.msgType = ((int)SDKMsgType.LOGIN).ToString();
		loginPackage.uuId = InitData.Instance.deviceId;
		loginPackage.userId = package.userId;
		// Kept so that a later Pay can send the same user ID to the native side.
		this.uId = package.userId;
		loginPackage.appId = this.appId;
		loginPackage.sessionOrToken = package.sessionOrToken;
		loginPackage.zone = NetBase.GetServerIndex().ToString();
		SDKServer.Ins.SDKLogin(loginPackage);
		SDKManager.ins.userInfo.userId = package.userId;
	}

	public override void Pay(OrderInfo info)
	{
		base.Pay(info);
		string userId = uId;
		// The server index is appended to a fixed prefix, so index 3 gives "100003".
		string serverid = "10000" + NetBase.GetServerIndex().ToString();
		// Joins the SDK user ID and the player ID with a pipe, so "abc" and "42" give "abc|42".
		string object_array =uId + "|" + GamePlayer.Instance.data.playerId;
		string url = NetBase.FirstUrl + "/cardfrontendpayserver/kn/finishknadorder";
		string appstoreid = "YOUR_APPSTORE_ID";
		CallAndroidMethod("Pay", new object[]
		{
			object_array,
			userId,
			url,
			serverid,
			appstoreid
		});

		GameHeart.ins.ChangeHeartTime(3f);
	}

	public override void ChargeCallBack(SDKPackage package)
	{
		base.ChargeCallBack(package);
		// Only the text before the first pipe is tracked, so "9.99|USD" reports "9.99"; with no
		// pipe the whole amount is used.
		string[] tempStr = package.amount.Split('|');
		AppsFlyer.trackEvent("purchase",tempStr[0]);
	}

	public override void Share(string Title, string Content, byte[] images)
	{
		base.Share(Title, Content, images);
		FBANDROIDManager.AppContext.Call("UnityCallShareFacebook", new object[]
		{
			Title,
			Content,
			images
		});
	}

	private void CheckLogin(string userId, string token, string email)
	{
		this.CallAndroidMethod("CheckLogin", new object[]
		{
			userId,
			token,
			email
		});
	}

	public override void Logout()
	{
		base.Logout();
		this.CallAndroidMethod("Logout", new object[0]);
	}

	public override void LogoutCallBack(SDKPackage package)
	{
		base.LogoutCallBack(package);
		SDKManager.ins.isReLogin = true;
		// A logout always leads to a native relogin, with isReLogin set first so other code can
		// tell it apart from a first login.
		this.Relogin();
	}

	public override void ShowUserCenter()
	{
		base.ShowUserCenter();
		this.Logout();
	}

	private void Relogin()
	{
		this.CallAndroidMethod("ReLogin", new object[0]);
	}

	private void CallAndroidMethod(string methodName, params object[] args)
	{
		FBANDROIDManager.AppContext.Call(methodName, args);
	}

	public override void QuitGame()
	{
		base.QuitGame();
		GameUI_Con_Other_Confirm.Ins.SetConfirm(GameConfirmType.ALL, "確定退出遊戲嗎?");
		GameUI_Con_Other_Confirm.Ins.InstanceUIObj();
		// ConfirmExitCallBack removes itself from the confirm event before it quits the
		// application.
		GameUI_Confirm.Ins.clickConfirmCallBack += new GameUI_Confirm.ClickConfirmCallBack(this.ConfirmExitCallBack);
	}

	public void ConfirmExitCallBack()
	{
		GameUI_Confirm.Ins.clickConfirmCallBack -= new GameUI_Confirm.ClickConfirmCallBack(this.ConfirmExitCallBack);
		Application.Quit();
	}
}
