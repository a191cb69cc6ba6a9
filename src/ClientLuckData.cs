/// <summary>
/// Luck table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientLuckData : ClientDataBase
{
	public static readonly ClientLuckData Instance = new ClientLuckData();
}
