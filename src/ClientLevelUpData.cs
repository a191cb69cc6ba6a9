using System.Collections.Generic;

public class ClientLevelUpData : ClientDataBase
{
	public static readonly ClientLevelUpData Instance = new ClientLevelUpData();

	public Dictionary<string, List<LevelOpenFunCtrl>> dic = new Dictionary<string, List<LevelOpenFunCtrl>>();

	protected override void LoadData(string text)
	{
		dic = JsonUtil.DeserializeObject<Dictionary<string, List<LevelOpenFunCtrl>>>(text);
	}

	/// <summary>
	/// The functions a level opens, or null when it opens none.
	/// </summary>
	public List<LevelOpenFunCtrl> GetLevelUpOpenFun(int level)
	{
		List<LevelOpenFunCtrl> list;
		dic.TryGetValue(level.ToString(), out list);
		return list;
	}
}
