/// <summary>
/// On Awake, sets base APPID to itoolsId as text (0 gives "0") and CHANNELID to its channel string.
/// </summary>
public class IToolsManager : SDKPlatformBase
{
	private int itoolsId = 0;

	private string itoolsKey = "YOUR_APP_KEY";

	private string channelId = "100010";

	private void Awake()
	{
		base.APPID = this.itoolsId.ToString();
		base.CHANNELID = this.channelId;
	}
}
