/// <summary>
/// Holds one ServerState in info as a shape for server status.
/// </summary>
public class ServerInfo
{
	public ServerState info;
}
