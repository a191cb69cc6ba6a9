/// <summary>
/// OpBuy table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientOpBuy : ClientDataBase
{
	public static readonly ClientOpBuy Instance = new ClientOpBuy();
}
