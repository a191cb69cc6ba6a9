public class ClientRoleNameData : ClientDataBase
{
	public static readonly ClientRoleNameData Instance = new ClientRoleNameData();
}
