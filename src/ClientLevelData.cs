public class ClientLevelData : ClientDataBase
{
	public static readonly ClientLevelData Instance = new ClientLevelData();
}
