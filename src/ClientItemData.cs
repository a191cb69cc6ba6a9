public class ClientItemData : ClientDataBase
{
	public static readonly ClientItemData Instance = new ClientItemData();
}
