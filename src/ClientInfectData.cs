/// <summary>
/// Infect table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientInfectData : ClientDataBase
{
	public static readonly ClientInfectData Instance = new ClientInfectData();
}
