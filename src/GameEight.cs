/*
 * Loads the two-day bonus into ServerEight at init and claims it for a pet. The server's answer
 * replaces that bonus, then InitGameData is called on cards and almanac, and subscribers are told.
 */
using System.Collections.Generic;

public class GameEight : GameBase
{
	public delegate void GameTwoDayAwardOkCallBack();

	public static readonly GameEight Instance = new GameEight();

	public event GameTwoDayAwardOkCallBack gameTwoDayAwardOkCallBack;

	protected override void InitGameDataHandler(Response res)
	{
		base.InitGameDataHandler(res);
		// Only twoDayBonus is taken from the parsed ServerEight; the singleton's other fields are
		// kept.
		ServerEight.Instance.twoDayBonus = JsonUtil.DeserializeObject<ServerEight>(res.value).twoDayBonus;
	}

	public void TwoDayAward(string petId)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["petId"] = petId;
		ServerHelper.Instance.SendLogic("eight/twoDayAward", body, TwoDayAwardHandler);
	}

	private void TwoDayAwardHandler(Response res)
	{
		ServerEight.Instance.twoDayBonus = JsonUtil.DeserializeObject<EightTwoCtrl>(res.value);
		GameCards.Instance.InitGameData();
		GameAlmanac.Instance.InitGameData();
		if (gameTwoDayAwardOkCallBack != null)
		{
			gameTwoDayAwardOkCallBack();
		}
	}
}
