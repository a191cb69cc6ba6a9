/// <summary>
/// Explore crit table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientExploreCritData : ClientDataBase
{
	public static readonly ClientExploreCritData Instance = new ClientExploreCritData();
}
