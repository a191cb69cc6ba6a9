/// <summary>
/// Email table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientEmailData : ClientDataBase
{
	public static readonly ClientEmailData Instance = new ClientEmailData();
}
