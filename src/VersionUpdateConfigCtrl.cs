/// <summary>
/// Version update config: two version strings, a message to show and a download URL.
/// </summary>
public class VersionUpdateConfigCtrl
{
	public string lowVersion;
	public string newVersion;
	public string showMsg;
	public string downUrl;
}
