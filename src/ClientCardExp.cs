/// <summary>
/// Card experience table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientCardExp : ClientDataBase
{
	public static readonly ClientCardExp Instance = new ClientCardExp();
}
