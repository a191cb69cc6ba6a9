public class ClientAlmanacData : ClientDataBase
{
	public static readonly ClientAlmanacData Instance = new ClientAlmanacData();
}
