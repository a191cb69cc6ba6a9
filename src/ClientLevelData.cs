using System.Collections.Generic;

public class ClientLevelData : ClientDataBase
{
	public static readonly ClientLevelData Instance = new ClientLevelData();

	public Dictionary<string, ClientLevelCtrl> dic = new Dictionary<string, ClientLevelCtrl>();

	protected override void LoadData(string text)
	{
		dic = JsonUtil.DeserializeObject<Dictionary<string, ClientLevelCtrl>>(text);
	}

	public ClientLevelCtrl GetLevelCtrl(int level)
	{
		return dic[level.ToString()];
	}

	/// <summary>
	/// The total experience that takes a player to the level.
	/// </summary>
	public int GetLevelExp(int level)
	{
		return GetLevelCtrl(level).levelExp;
	}
}
