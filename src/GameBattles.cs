using System.Collections.Generic;

public class GameBattles : GameBase
{
	public delegate void GameEnterBattleCallBack(string fieldId, int battleType);

	public delegate void GameBattleEndCallBack(int addGold, int addExp, int addLevel, string finishField, int star, List<DropCtrl> drops);

	public static readonly GameBattles Instance = new GameBattles();

	public event GameEnterBattleCallBack gameEnterBattleCallBack;

	public event GameBattleEndCallBack gameBattleEndCallBack;

	public GameBattles()
	{
		ServerBattle.Instance.serverBattleEndCallBack += BattleEndHandler;
	}

	/// <summary>The game data is the player's best star on each field.</summary>
	protected override void InitGameDataHandler(Response res)
	{
		base.InitGameDataHandler(res);
		ServerBattle.Instance.fieldStars = JsonUtil.DeserializeObject<Dictionary<string, int>>(res.value);
	}

	public void EnterBattle(string battleId, string fieldId)
	{
		Dictionary<string, string> body = new Dictionary<string, string>();
		body["battleId"] = battleId;
		body["fieldId"] = fieldId;
		ServerHelper.Instance.SendLogic("battle/enter", body, EnterBattleHandler);
	}

	/// <summary>
	/// The answer holds the teams of the fight: they go to FightData and the stage is made before
	/// the caller loads the fight scene.
	/// </summary>
	public void EnterBattleHandler(Response res)
	{
		Dictionary<string, object> value = JsonUtil.DeserializeObject<Dictionary<string, object>>(res.value);
		FightData fight = HxSingleton<FightData>.Ins;
		fight.playerFightDatas = JsonUtil.DeserializeObject<FightDataCtrl>(value["player"].ToString());
		fight.enemyPVEFightDatas = JsonUtil.DeserializeObject<List<FightDataCtrl>>(value["enemies"].ToString());
		// The tower and the arena fight one team: the first of the battle's waves.
		fight.enemyTowerFightDatas = fight.enemyPVPFightDatas = fight.enemyPVEFightDatas.Count > 0 ? fight.enemyPVEFightDatas[0] : null;
		Stage.Ins.MakeStage((string)value["battleId"], (string)value["fieldId"]);
		if (gameEnterBattleCallBack != null)
		{
			gameEnterBattleCallBack((string)value["fieldId"], int.Parse(value["battleType"].ToString()));
		}
	}

	/// <summary>Whether the field has been won: the server counts a star on it.</summary>
	public bool BattleWasClear(string fieldId)
	{
		return ServerBattle.Instance.GetFieldStar(null, fieldId) > 0;
	}

	private void BattleEndHandler(List<GameDropCtrl> drop, int gold, int exp, int level, string nowFieldId, int star, bool isNew, List<DropCtrl> drops)
	{
		if (gameBattleEndCallBack != null)
		{
			gameBattleEndCallBack(gold, exp, level, nowFieldId, star, drops);
		}
	}
}
