public class ClientBaseConfig : ClientDataBase
{
	public static readonly ClientBaseConfig Instance = new ClientBaseConfig();
}
