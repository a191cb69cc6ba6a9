public class ClientItemCtrl
{
	public string name;
	public string icon;
	public string desc;
}
