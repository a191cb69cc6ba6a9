/// <summary>
/// Strength table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientStrengthData : ClientDataBase
{
	public static readonly ClientStrengthData Instance = new ClientStrengthData();
}
