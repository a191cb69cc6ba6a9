/// <summary>
/// Sets SDKPlatformBase's APPID and CHANNELID to this platform's values on Awake.
/// </summary>
public class OPPOManager : SDKPlatformBase
{
	private string appId = "YOUR_APP_ID";

	private string channelId = "100011";

	private void Awake()
	{
		base.APPID = this.appId;
		base.CHANNELID = this.channelId;
	}
}
