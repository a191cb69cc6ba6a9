/// <summary>
/// Pet capture table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientPetCaptrue : ClientDataBase
{
	public static readonly ClientPetCaptrue Instance = new ClientPetCaptrue();
}
