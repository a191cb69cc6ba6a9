public class ClientStoneData : ClientDataBase
{
	public static readonly ClientStoneData Instance = new ClientStoneData();
}
