/// <summary>
/// Drama table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientDramaData : ClientDataBase
{
	public static readonly ClientDramaData Instance = new ClientDramaData();
}
