public class ClientBattleCtrl
{
	public string imageId;
}
