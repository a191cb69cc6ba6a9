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
}
