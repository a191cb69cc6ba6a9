public class ClientSkillCtrl
{
	public string name;
	public int quality;
	public string icon;
}
