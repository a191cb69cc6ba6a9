using System.Collections.Generic;

public class ServerBattle
{
	public static readonly ServerBattle Instance = new ServerBattle();

	public void BattleOver(string battleId, string fieldId, int star)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["battleId"] = battleId;
		body["fieldId"] = fieldId;
		body["star"] = star;
		ServerHelper.Instance.SendLogic("battle/over", body, BattleOverHandler);
	}

	public void EliteBattleOver(int result)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["battleId"] = Stage.Ins.BattleID;
		body["star"] = result;
		ServerHelper.Instance.SendLogic("battle/over", body, BattleOverHandler);
	}

	public void EndGoldBattle(bool result)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["battleId"] = Stage.Ins.BattleID;
		body["star"] = result ? 1 : 0;
		ServerHelper.Instance.SendLogic("battle/over", body, BattleOverHandler);
	}

	private void BattleOverHandler(Response res)
	{
		GamePlayer.Instance.data = JsonUtil.DeserializeObject<GamePlayerCtrl>(res.value);
		ServerPlayer.Instance.UpdatePlayerLevel(GamePlayer.Instance.data.playerLevel);
	}
}
