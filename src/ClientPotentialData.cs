/// <summary>
/// Potential table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientPotentialData : ClientDataBase
{
	public static readonly ClientPotentialData Instance = new ClientPotentialData();
}
