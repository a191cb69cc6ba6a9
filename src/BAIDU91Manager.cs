/// <summary>
/// Gives the platform base this channel's app id and channel id when the component wakes.
/// </summary>
public class BAIDU91Manager : SDKPlatformBase
{
	private string appId = "YOUR_APP_ID";

	private string channelId = "100003";

	private void Awake()
	{
		base.APPID = this.appId;
		base.CHANNELID = this.channelId;
	}
}
