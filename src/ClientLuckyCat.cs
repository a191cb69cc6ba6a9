/// <summary>
/// Lucky cat table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientLuckyCat : ClientDataBase
{
	public static readonly ClientLuckyCat Instance = new ClientLuckyCat();
}
