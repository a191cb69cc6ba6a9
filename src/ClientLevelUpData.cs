using System.Collections.Generic;

/// <summary>
/// The functions (screens) the player's level opens: keyed by the screen's type, each with the level
/// that opens it, its icon and its name.
/// </summary>
public class ClientLevelUpData : ClientDataBase
{
	public static readonly ClientLevelUpData Instance = new ClientLevelUpData();

	public Dictionary<string, ClientLevelUpFunCtrl> dic = new Dictionary<string, ClientLevelUpFunCtrl>();

	protected override void LoadData(string text)
	{
		dic = JsonUtil.DeserializeObject<Dictionary<string, ClientLevelUpFunCtrl>>(text);
	}

	/// <summary>
	/// The functions a level opens, or null when it opens none.
	/// </summary>
	public List<LevelOpenFunCtrl> GetLevelUpOpenFun(int level)
	{
		List<LevelOpenFunCtrl> list = new List<LevelOpenFunCtrl>();
		foreach (ClientLevelUpFunCtrl ctrl in dic.Values)
		{
			if (ctrl.openLevel == level)
			{
				list.Add(new LevelOpenFunCtrl { functionName = ctrl.name, functionIcon = ctrl.icon });
			}
		}
		return list.Count > 0 ? list : null;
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
		public string name;
	}
}
