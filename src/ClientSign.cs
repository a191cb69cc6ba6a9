/// <summary>
/// Sign table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientSign : ClientDataBase
{
	public static readonly ClientSign Instance = new ClientSign();
}
