/// <summary>
/// On Awake, sets base APPID from gameId rather than appId, and sets CHANNELID from its channel
/// string.
/// </summary>
public class KYManager : SDKPlatformBase
{
	private string appId = "com.velrivex.cardky";

	private string gameId = "YOUR_GAME_ID";

	private string appKey = "YOUR_APP_KEY";

	private string channelId = "100008";

	private void Awake()
	{
		base.APPID = this.gameId;
		base.CHANNELID = this.channelId;
	}
}
