/// <summary>
/// Mystery shop table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientMysteryShop : ClientDataBase
{
	public static readonly ClientMysteryShop Instance = new ClientMysteryShop();
}
