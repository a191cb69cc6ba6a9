using System.Collections.Generic;

public class GameBattles : GameBase
{
	public delegate void GameEnterBattleCallBack(string fieldId, int battleType);

	public static readonly GameBattles Instance = new GameBattles();

	public event GameEnterBattleCallBack gameEnterBattleCallBack;

	public void EnterBattle(string battleId, string fieldId)
	{
		Dictionary<string, string> body = new Dictionary<string, string>();
		body["battleId"] = battleId;
		body["fieldId"] = fieldId;
		ServerHelper.Instance.SendLogic("battle/enter", body, EnterBattleHandler);
	}

	private void EnterBattleHandler(Response res)
	{
		Dictionary<string, string> value = JsonUtil.DeserializeObject<Dictionary<string, string>>(res.value);
		if (gameEnterBattleCallBack != null)
		{
			gameEnterBattleCallBack(value["fieldId"], int.Parse(value["battleType"]));
		}
	}
}
