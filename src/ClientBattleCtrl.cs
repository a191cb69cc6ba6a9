public class ClientBattleCtrl
{
	public string imageId;
	public System.Collections.Generic.Dictionary<string, ClientFieldInfo> fields;
}
