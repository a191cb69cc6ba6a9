/// <summary>
/// On Awake, copies its app and channel ids into SDKPlatformBase's APPID and CHANNELID.
/// </summary>
public class XiaoMiManager : SDKPlatformBase
{
	private string appId = "YOUR_APP_ID";

	private string channelId = "100006";

	private void Awake()
	{
		base.APPID = this.appId;
		base.CHANNELID = this.channelId;
	}
}
