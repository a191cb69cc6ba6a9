public class ClientBattleCtrl
{
	public string imageId;
	public string battleName;
}
