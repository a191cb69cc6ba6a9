/// <summary>
/// One battle row: its image id, its name and its fields keyed by field id.
/// </summary>
public class ClientBattleCtrl
{
	public string imageId;
	public string battleName;
	public System.Collections.Generic.Dictionary<string, ClientFieldInfo> fields;
}
