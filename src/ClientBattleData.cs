using System.Collections.Generic;

public class ClientBattleData : ClientDataBase
{
	public static readonly ClientBattleData Instance = new ClientBattleData();

	public Dictionary<string, ClientBattleCtrl> dic = new Dictionary<string, ClientBattleCtrl>();

	protected override void LoadData(string text)
	{
		dic = JsonUtil.DeserializeObject<Dictionary<string, ClientBattleCtrl>>(text);
	}

	public ClientBattleCtrl GetClientBattleCtrl(string id)
	{
		return dic[id];
	}

	/// <summary>A field of a battle row by its id (the battle's id, an underscore and its number).</summary>
	public ClientFieldInfo GetClientFieldCtrl(string fieldId)
	{
		return dic[fieldId.Split('_')[0]].fields[fieldId];
	}
}
