/// <summary>
/// Card advance table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientCardAdvanceData : ClientDataBase
{
	public static readonly ClientCardAdvanceData Instance = new ClientCardAdvanceData();
}
