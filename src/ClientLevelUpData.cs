using System.Collections.Generic;

public class ClientLevelUpData : ClientDataBase
{
	public static readonly ClientLevelUpData Instance = new ClientLevelUpData();

	public Dictionary<string, ClientLevelUpFunCtrl> dic = new Dictionary<string, ClientLevelUpFunCtrl>();

	protected override void LoadData(string text)
	{
		dic = JsonUtil.DeserializeObject<Dictionary<string, ClientLevelUpFunCtrl>>(text);
	}

	/// <summary>The player level that opens a screen; 999 when it is not open yet in this version.</summary>
	public int GetOpenLevel(GameUIType type)
	{
		ClientLevelUpFunCtrl ctrl;
		return dic.TryGetValue(type.ToString(), out ctrl) ? ctrl.openLevel : 999;
	}

	public string GetFunIcon(GameUIType type)
	{
		ClientLevelUpFunCtrl ctrl;
		return dic.TryGetValue(type.ToString(), out ctrl) ? ctrl.icon : null;
	}

	public class ClientLevelUpFunCtrl
	{
		public int openLevel;
		public string icon;
	}
}
