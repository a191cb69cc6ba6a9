using System.Collections.Generic;

/// <summary>
/// The tower's tables: the reward rows of each point tab and the gem rewards of each group rank.
/// </summary>
public class ClientCopter : ClientDataBase
{
	public static readonly ClientCopter Instance = new ClientCopter();

	public Dictionary<string, List<string>> pointDic = new Dictionary<string, List<string>>();

	public Dictionary<string, List<int>> towerGroupDic = new Dictionary<string, List<int>>();

	protected override void LoadData(string text)
	{
		ClientCopter copter = JsonUtil.DeserializeObject<ClientCopter>(text);
		pointDic = copter.pointDic;
		towerGroupDic = copter.towerGroupDic;
	}
}
