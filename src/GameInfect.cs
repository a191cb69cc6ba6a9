/*
 * Reads fields of the infect record in gameData: owner, prestige flag and message id. It also
 * reports a fight's score and win to infect/over, keeping the parsed answer in TempHitData and
 * passing the raw answer to subscribers.
 */
using System.Collections.Generic;

public class GameInfect : GameBase
{
	public delegate void GameInfectFightHitCallBack(string value);

	public static readonly GameInfect Instance = new GameInfect();

	public ServerInfectHit TempHitData;

	public event GameInfectFightHitCallBack gameInfectFightHitCallBack;

	public bool JudeInfectMessageIsSelf()
	{
		Dictionary<string, string> infect = JsonUtil.DeserializeObject<Dictionary<string, string>>(gameData);
		// A record without ownerId throws KeyNotFoundException.
		return infect["ownerId"] == GamePlayer.Instance.data.playerId;
	}

	/// <summary>Whether the realm's prestige award waits to be taken (the server's prestigeAward).</summary>
	public bool JudgeCanGetPrestigeAward()
	{
		Dictionary<string, object> infect = JsonUtil.DeserializeObject<Dictionary<string, object>>(gameData);
		// ContainsKey is checked first, so a record without prestigeAward counts as false instead
		// of throwing.
		return infect.ContainsKey("prestigeAward") && (bool)infect["prestigeAward"];
	}

	/// <summary>Asks the server to tell the player's friends about this boss.</summary>
	public void SendFriendThisMessageId()
	{
		Dictionary<string, string> infect = JsonUtil.DeserializeObject<Dictionary<string, string>>(gameData);
		ServerInfect.Instance.SendFriend(infect["messageId"]);
	}

	public void InfectOverFight(int score, bool win)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["score"] = score;
		body["win"] = win;
		ServerHelper.Instance.SendLogic("infect/over", body, InfectOverFightHandler);
	}

	private void InfectOverFightHandler(Response res)
	{
		// Stored before the callback runs, so handlers that get the raw JSON can also read the
		// parsed hit from TempHitData.
		TempHitData = JsonUtil.DeserializeObject<ServerInfectHit>(res.value);
		if (gameInfectFightHitCallBack != null)
		{
			gameInfectFightHitCallBack(res.value);
		}
	}
}
