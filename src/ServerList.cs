/// <summary>
/// One game server entry: its id, name, status, and its logic and chat URLs.
/// </summary>
public class ServerList
{
	public int serverId;
	public string name;
	public int status;
	public string logicUrl;
	public string chatUrl;
}
