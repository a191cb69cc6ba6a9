/// <summary>
/// Prompt table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientPromptData : ClientDataBase
{
	public static readonly ClientPromptData Instance = new ClientPromptData();
}
