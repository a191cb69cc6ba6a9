/// <summary>
/// Carries the fields of one SDK message between native callbacks, the server and payment code.
/// toMyString builds log text from most fields, leaving out tokenSecret, errorMessage, payType,
/// chargeCtrl, payTitle, channelId and productCode. InitOrderPackage stores the current platform as
/// integer text and then parses that text back to choose a case. Every listed case copies userId
/// from SDKManager's userInfo. Some cases also add appId and the device ID, and some set zone to
/// "0" and roleId to the player ID. LJ adds channelId. Any platform that has no case, such as
/// FBANDROID, gets only platformType.
/// </summary>
public class SDKPackage
{
	public string msgType;

	public string platformType;

	public string orderId;

	public string appId;

	public string amount;

	public string uuId;

	public string userId;

	public string roleId;

	public string zone;

	public string sessionOrToken;

	public string tokenSecret;

	public string timestamp;

	public string sign;

	public string userName;

	public string pageOrWebCode;

	public string payResultCode;

	public string errorMessage;

	public PayCardType payType;

	public ClientChargeCtrl chargeCtrl;

	public string payTitle;

	public string channelId;

	public string productCode;

	public string toMyString()
	{
		return "SDKPackage [msgType=" + this.msgType + ", platformType=" + this.platformType + ", orderId=" + this.orderId + ", appId=" + this.appId + ", amount=" + this.amount + ", uuId=" + this.uuId + ", userId=" + this.userId + ", roleId=" + this.roleId + ", zone=" + this.zone + ", sessionOrToken=" + this.sessionOrToken + ", timestamp=" + this.timestamp + ", sign=" + this.sign + ", userName=" + this.userName + ", pageOrWebCode=" + this.pageOrWebCode + ", payResultCode=" + this.payResultCode + "]";
	}

	public void InitOrderPackage()
	{
		this.platformType = ((int)SDKManager.ins.platformType).ToString();
		switch ((SDKPlatformType)int.Parse(this.platformType))
		{
		case SDKPlatformType.PP:
			this.appId = SDKManager.ins.userInfo.appId;
			this.uuId = InitData.Instance.deviceId;
			this.userId = SDKManager.ins.userInfo.userId;
			this.zone = "0";
			this.roleId = GamePlayer.Instance.data.playerId;
			break;
		case SDKPlatformType.ITOOLS:
			this.appId = SDKManager.ins.userInfo.appId;
			this.userId = SDKManager.ins.userInfo.userId;
			this.uuId = InitData.Instance.deviceId;
			break;
		case SDKPlatformType.BAIDU91:
			this.appId = SDKManager.ins.userInfo.appId;
			this.userId = SDKManager.ins.userInfo.userId;
			break;
		case SDKPlatformType.KY:
			this.userId = SDKManager.ins.userInfo.userId;
			UnityEngine.Debug.Log("userId:" + SDKManager.ins.userInfo.userId);
			break;
		case SDKPlatformType.TBT:
			this.appId = SDKManager.ins.userInfo.appId;
			this.uuId = InitData.Instance.deviceId;
			this.userId = SDKManager.ins.userInfo.userId;
			break;
		case SDKPlatformType.MUZHIWAN:
			this.userId = SDKManager.ins.userInfo.userId;
			break;
		case SDKPlatformType.QIHU360:
			this.appId = SDKManager.ins.userInfo.appId;
			this.userId = SDKManager.ins.userInfo.userId;
			this.uuId = InitData.Instance.deviceId;
			break;
		case SDKPlatformType.BAIDUDK:
			this.appId = SDKManager.ins.userInfo.appId;
			this.userId = SDKManager.ins.userInfo.userId;
			break;
		case SDKPlatformType.MI:
			this.appId = SDKManager.ins.userInfo.appId;
			this.uuId = InitData.Instance.deviceId;
			this.userId = SDKManager.ins.userInfo.userId;
			break;
		case SDKPlatformType.WDJ:
			this.userId = SDKManager.ins.userInfo.userId;
			break;
		case SDKPlatformType.UC:
			this.userId = SDKManager.ins.userInfo.userId;
			break;
		case SDKPlatformType.OPPO:
			this.userId = SDKManager.ins.userInfo.userId;
			break;
		case SDKPlatformType.GAME4399:
			this.userId = SDKManager.ins.userInfo.userId;
			break;
		case SDKPlatformType.LJ:
			this.userId = SDKManager.ins.userInfo.userId;
			this.channelId = SDKManager.ins.userInfo.channelId;
			break;
		case SDKPlatformType.AS:
			this.appId = SDKManager.ins.userInfo.appId;
			this.uuId = InitData.Instance.deviceId;
			this.userId = SDKManager.ins.userInfo.userId;
			this.zone = "0";
			this.roleId = GamePlayer.Instance.data.playerId;
			break;
		case SDKPlatformType.XY:
			this.appId = SDKManager.ins.userInfo.appId;
			this.uuId = InitData.Instance.deviceId;
			this.userId = SDKManager.ins.userInfo.userId;
			this.zone = "0";
			this.roleId = GamePlayer.Instance.data.playerId;
			break;
		case SDKPlatformType.XX:
			this.appId = SDKManager.ins.userInfo.appId;
			this.uuId = InitData.Instance.deviceId;
			this.userId = SDKManager.ins.userInfo.userId;
			this.zone = "0";
			this.roleId = GamePlayer.Instance.data.playerId;
			break;
		case SDKPlatformType.PGY:
			this.appId = SDKManager.ins.userInfo.appId;
			this.uuId = InitData.Instance.deviceId;
			this.userId = SDKManager.ins.userInfo.userId;
			this.zone = "0";
			this.roleId = GamePlayer.Instance.data.playerId;
			break;
		case SDKPlatformType.SKY:
			this.appId = SDKManager.ins.userInfo.appId;
			this.uuId = InitData.Instance.deviceId;
			this.userId = SDKManager.ins.userInfo.userId;
			this.zone = "0";
			this.roleId = GamePlayer.Instance.data.playerId;
			break;
		case SDKPlatformType.FBIOS:
			this.appId = SDKManager.ins.userInfo.appId;
			this.uuId = InitData.Instance.deviceId;
			this.userId = SDKManager.ins.userInfo.userId;
			this.zone = "0";
			this.roleId = GamePlayer.Instance.data.playerId;
			break;
		}
	}
}
