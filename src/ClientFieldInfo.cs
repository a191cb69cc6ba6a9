/// <summary>
/// One field (stage) of a battle row: its id (battle id, an underscore and its number) and name.
/// </summary>
public class ClientFieldInfo
{
	public string id;
	public string fieldName;
}
