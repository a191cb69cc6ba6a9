/// <summary>
/// Daily sign table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientDailySign : ClientDataBase
{
	public static readonly ClientDailySign Instance = new ClientDailySign();
}
