/// <summary>
/// Time refresh table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientTimeRefData : ClientDataBase
{
	public static readonly ClientTimeRefData Instance = new ClientTimeRefData();
}
