/// <summary>
/// Declares an integer app ID and a user ID string, with no methods of its own.
/// </summary>
public class FBIOSManager : SDKPlatformBase
{
	private int appId;

	private string uId = string.Empty;
}
