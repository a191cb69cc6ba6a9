using System.Collections.Generic;

/// <summary>
/// The medal grab's requests: the opponents holding a chip, the grab's fight, and its end with what
/// it gave (kept until the result screen shows it).
/// </summary>
public class ServerMedal
{
	public delegate void ServerMedalListCallBack(ServerMedalEnemy[] enemies);

	public delegate void ServerGrabOverCallBack(bool hasGrabbedChip);

	public static readonly ServerMedal Instance = new ServerMedal();

	public int tempAddExp;
	public int tempAddCoin;
	public List<GameDropCtrl> tempDropList = new List<GameDropCtrl>();

	public event ServerMedalListCallBack serverMedalListCallBack;

	public event ServerGrabOverCallBack serverGrabOverCallBack;

	public void GetMedalList(string chipId)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["chipId"] = chipId;
		ServerHelper.Instance.SendLogic("medal/list", body, MedalListHandler);
	}

	/// <summary>The answer is the fight's teams, as a battle's enter gives them.</summary>
	public void GrabMedal(string chipId, string roleId)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["chipId"] = chipId;
		body["roleId"] = roleId;
		ServerHelper.Instance.SendLogic("medal/grab", body, GameBattles.Instance.EnterBattleHandler);
	}

	public void GrabOver(bool win)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["win"] = win;
		ServerHelper.Instance.SendLogic("medal/over", body, GrabOverHandler);
	}

	private void MedalListHandler(Response res)
	{
		if (serverMedalListCallBack != null)
		{
			serverMedalListCallBack(JsonUtil.DeserializeObject<ServerMedalEnemy[]>(res.value));
		}
	}

	private void GrabOverHandler(Response res)
	{
		ServerBattleOverCtrl over = ServerBattle.Instance.UpdatePlayer(res);
		tempAddExp = over.addExp;
		tempAddCoin = over.addGold;
		tempDropList = new List<GameDropCtrl>();
		foreach (DropCtrl d in over.drops)
		{
			tempDropList.Add(new GameDropCtrl { type = (DropType)d.type, count = d.count, id = d.id });
		}
		if (serverGrabOverCallBack != null)
		{
			serverGrabOverCallBack(over.star > 0);
		}
	}
}
