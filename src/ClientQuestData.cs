/// <summary>
/// Quest table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientQuestData : ClientDataBase
{
	public static readonly ClientQuestData Instance = new ClientQuestData();
}
