public class ClientCardData : ClientDataBase
{
	public static readonly ClientCardData Instance = new ClientCardData();
}
