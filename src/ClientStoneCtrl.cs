/// <summary>
/// A rune stone row of ClientStoneData.
/// </summary>
public class ClientStoneCtrl
{
	public string name;
	public string icon;
	public int quality;
	public int type;
	public int val;
	public int valAdd;
}
