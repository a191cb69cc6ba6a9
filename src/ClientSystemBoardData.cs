/// <summary>
/// System board table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientSystemBoardData : ClientDataBase
{
	public static readonly ClientSystemBoardData Instance = new ClientSystemBoardData();
}
