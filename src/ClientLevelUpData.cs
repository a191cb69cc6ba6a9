public class ClientLevelUpData : ClientDataBase
{
	public static readonly ClientLevelUpData Instance = new ClientLevelUpData();
}
