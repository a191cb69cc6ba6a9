/// <summary>
/// Restraint table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientRestraint : ClientDataBase
{
	public static readonly ClientRestraint Instance = new ClientRestraint();
}
