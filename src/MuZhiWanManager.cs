/*
 * Drives a native Android SDK through static calls on one cached Java class, and reacts to its
 * callbacks. The native side treats an errorMessage of "1" as success. A failed init retries Init
 * with the stored receiver name. A failed login shows the login button again, or repeats the login
 * when a relogin is under way. Logout goes through a confirm dialog in ShowUserCenter, and
 * LogoutCallBack sets isReLogin and logs in again.
 */
using System;
using UnityEngine;

public class MuZhiWanManager : SDKPlatformBase
{
	private static AndroidJavaClass mainManagerJc;

	private static AndroidJavaObject activityJo;

	private string appId = "YOUR_APP_ID";

	private string appKey = "YOUR_APP_KEY";

	private string payKey = "YOUR_PAY_KEY";

	private string channelId = "000019";

	private string receiveObjName;

	/// <summary>
	/// Creates the Java class on first access and then reuses the static reference on every later
	/// call.
	/// </summary>
	public static AndroidJavaClass MzwInstance
	{
		get
		{
			if (MuZhiWanManager.mainManagerJc == null)
			{
				MuZhiWanManager.mainManagerJc = new AndroidJavaClass("com.velrivex.cardmzw.UnityCoreActivity");
			}
			return MuZhiWanManager.mainManagerJc;
		}
	}

	private void Awake()
	{
		base.APPID = this.appId;
		base.CHANNELID = this.channelId;
	}

	public override void Init(string receiveObjName)
	{
		base.Init(receiveObjName);
		// Stored so that InitCallBack can repeat Init with the same receiver name after a failure.
		this.receiveObjName = receiveObjName;
		MuZhiWanManager.MzwInstance.CallStatic("MzwInit", new object[]
		{
            MuZhiWanManager.AppContext,
			false,
			"1",
			receiveObjName
		});
	}

	public override void Login()
	{
		base.Login();
		MuZhiWanManager.MzwInstance.CallStatic("MzwLogin", new object[0]);
	}

	public override void Logout()
	{
		base.Logout();
		MuZhiWanManager.MzwInstance.CallStatic("MzwLogout", new object[0]);
	}

	public override void Pay(OrderInfo info)
	{
		base.Pay(info);
		// The order ID is passed both as the extra info and as the item ID, and the item name is a
		// fixed string.
		this.MzwPay(info.orderId, info.money, info.orderTitle, info.orderId, "钻石");
	}

	public void MzwPay(string exinfo, int money, string desc, string id, string name)
	{
		MuZhiWanManager.MzwInstance.CallStatic("MzwPay", new object[]
		{
			exinfo,
			money,
			desc,
			id,
			name
		});
	}

	public void Destroy()
	{
		MuZhiWanManager.MzwInstance.CallStatic("MzwDestroy", new object[0]);
	}

	public override void ShowUserCenter()
	{
		base.ShowUserCenter();
		GameUI_Con_Other_Confirm.Ins.SetConfirm(GameConfirmType.ALL, ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_10117));
		GameUI_Con_Other_Confirm.Ins.InstanceUIObj();
		// Each handler unsubscribes itself when the dialog is answered, and confirming also calls
		// Logout.
		GameUI_Confirm.Ins.clickConfirmCallBack += new GameUI_Confirm.ClickConfirmCallBack(this.ConfirmLogoutCallBack);
		GameUI_Confirm.Ins.clickCancelCallBack += new GameUI_Confirm.ClickCancelCallBack(this.CancelLogoutCallBack);
	}

	public void ConfirmLogoutCallBack()
	{
		this.Logout();
		GameUI_Confirm.Ins.clickConfirmCallBack -= new GameUI_Confirm.ClickConfirmCallBack(this.ConfirmLogoutCallBack);
	}

	public void CancelLogoutCallBack()
	{
		GameUI_Confirm.Ins.clickCancelCallBack -= new GameUI_Confirm.ClickCancelCallBack(this.CancelLogoutCallBack);
	}

	public override void InitCallBack(SDKPackage package)
	{
		base.InitCallBack(package);
		if (package.errorMessage.Equals("1"))
		{
			SDKManager.ins.ReplyInitCallBack();
		}
		else
		{
			// A failed init calls Init again, which starts a new native init and waits for the
			// next callback.
			this.Init(this.receiveObjName);
		}
	}

	public override void LoginCallBack(SDKPackage package)
	{
		base.LoginCallBack(package);
		Debug.Log("unity login callback:" + package.toMyString());
		if (package.errorMessage.Equals("1"))
		{
			SDKPackage loginPackage = new SDKPackage();
			loginPackage.platformType = ((int)SDKPlatformType.MUZHIWAN).ToString();
			loginPackage.sessionOrToken = package.sessionOrToken;
			loginPackage.uuId = InitData.Instance.deviceId;
			// Only the platform, token and device ID go to the server here; the user ID is not
			// set.
			SDKServer.Ins.SDKLogin(loginPackage);
		}
		else if (SDKManager.ins.isReLogin)
		{
			// Invoke looks the method up by its name string, so renaming ShowLoginAgain or
			// ShowLoginBt stops these delayed calls from finding their target.
			base.Invoke("ShowLoginAgain", 0.1f);
		}
		else
		{
			base.Invoke("ShowLoginBt", 0.1f);
		}
	}

	public void ShowLoginBt()
	{
		GameUI_Title.Ins.loginBtObj.SetActive(true);
	}

	public void ShowLoginAgain()
	{
		this.Login();
	}

	public override void LogoutCallBack(SDKPackage package)
	{
		base.LogoutCallBack(package);
		SDKManager.ins.isReLogin = true;
		this.Login();
	}

	public override void ChargeCallBack(SDKPackage package)
	{
		base.ChargeCallBack(package);
	}

	public override void UserCenterCallBack(SDKPackage package)
	{
		base.UserCenterCallBack(package);
	}
}
