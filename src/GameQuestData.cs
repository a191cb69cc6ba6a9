/*
 * Stores the server's quest map, string keys to int values, in ServerQuest's current_quest after
 * GameBase's handling.
 */
using System.Collections.Generic;

public class GameQuestData : GameBase
{
	public static readonly GameQuestData Instance = new GameQuestData();

	protected override void InitGameDataHandler(Response res)
	{
		base.InitGameDataHandler(res);
		ServerQuest.Instance.current_quest = JsonUtil.DeserializeObject<Dictionary<string, int>>(res.value);
	}
}
