/// <summary>
/// One drop entry: its type, id, count, icon and display name.
/// </summary>
public class ClientDropCtrl
{
	public int type;
	public string id;
	public int count;
	public string icon;
	public string name;
}
