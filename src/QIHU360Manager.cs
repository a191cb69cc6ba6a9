/// <summary>
/// On Awake, hands this platform's app id and channel id to SDKPlatformBase.
/// </summary>
public class QIHU360Manager : SDKPlatformBase
{
	private string appId = "YOUR_APP_ID";

	private string channelId = "100004";

	private void Awake()
	{
		base.APPID = this.appId;
		base.CHANNELID = this.channelId;
	}
}
