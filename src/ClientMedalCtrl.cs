/// <summary>
/// Display data of one medal: its name, icon and description.
/// </summary>
public class ClientMedalCtrl
{
	public string name;
	public string icon;
	public string desc;
}
