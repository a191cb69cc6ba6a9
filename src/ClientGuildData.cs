/// <summary>
/// Guild table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientGuildData : ClientDataBase
{
	public static readonly ClientGuildData Instance = new ClientGuildData();
}
