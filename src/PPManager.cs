/// <summary>
/// On Awake, this platform's app id and channel id go to SDKPlatformBase.
/// </summary>
public class PPManager : SDKPlatformBase
{
	private string appId = "YOUR_APP_ID";

	private string channelId = "100001";

	private void Awake()
	{
		base.APPID = this.appId;
		base.CHANNELID = this.channelId;
	}
}
