public class ClientTrpData : ClientDataBase
{
	public static readonly ClientTrpData Instance = new ClientTrpData();
}
