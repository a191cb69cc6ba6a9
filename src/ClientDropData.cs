public class ClientDropData : ClientDataBase
{
	public static readonly ClientDropData Instance = new ClientDropData();
}
