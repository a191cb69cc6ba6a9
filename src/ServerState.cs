/// <summary>
/// Carries a server's status as a raw string in status.
/// </summary>
public class ServerState
{
	public string status;
}
