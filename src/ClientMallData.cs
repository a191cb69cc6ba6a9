/// <summary>
/// Mall table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientMallData : ClientDataBase
{
	public static readonly ClientMallData Instance = new ClientMallData();
}
