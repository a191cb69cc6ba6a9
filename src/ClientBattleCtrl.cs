public class ClientBattleCtrl
{
	public string name;
	public string imageId;
}
