/// <summary>
/// A guild as the server lists it.
/// </summary>
public class ServerGuildCtrl
{
	public string id;
	public string name;
	public int level;
	public int count;
}
