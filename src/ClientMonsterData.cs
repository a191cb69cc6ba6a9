/// <summary>
/// Monster table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientMonsterData : ClientDataBase
{
	public static readonly ClientMonsterData Instance = new ClientMonsterData();
}
