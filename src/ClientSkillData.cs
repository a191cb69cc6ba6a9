using System.Collections.Generic;

public class ClientSkillData : ClientDataBase
{
	public static readonly ClientSkillData Instance = new ClientSkillData();

	public Dictionary<string, ClientSkillCtrl> dic = new Dictionary<string, ClientSkillCtrl>();

	protected override void LoadData(string text)
	{
		dic = JsonUtil.DeserializeObject<Dictionary<string, ClientSkillCtrl>>(text);
	}
}
