using System.Collections.Generic;

/// <summary>
/// The tower: for each difficulty the NPC team by board position and the positions that hold one.
/// </summary>
public class GameCopter : GameBase
{
	public static readonly GameCopter Instance = new GameCopter();

	public Dictionary<ChallengeDifficulty, Dictionary<int, Fighter>> npcDic = new Dictionary<ChallengeDifficulty, Dictionary<int, Fighter>>();

	public Dictionary<ChallengeDifficulty, List<int>> npcPosDic = new Dictionary<ChallengeDifficulty, List<int>>();

	protected override void InitGameDataHandler(Response res)
	{
		base.InitGameDataHandler(res);
		npcDic = JsonUtil.DeserializeObject<Dictionary<ChallengeDifficulty, Dictionary<int, Fighter>>>(res.value);
		npcPosDic.Clear();
		foreach (KeyValuePair<ChallengeDifficulty, Dictionary<int, Fighter>> pair in npcDic)
		{
			npcPosDic[pair.Key] = new List<int>(pair.Value.Keys);
		}
	}
}
