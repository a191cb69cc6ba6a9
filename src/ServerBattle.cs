/*
 * Sends the end of a battle to the battle/over route in three forms: field battles with a star,
 * elite battles with a result, and gold battles as won or lost. Each reply goes to its own event.
 * Every reply first passes through UpdatePlayer, which refreshes the player copies and reloads the
 * data the drops touched; the field reply also keeps the best star for each field.
 */
using System.Collections.Generic;

public class ServerBattle
{
	public delegate void ServerBattleEndCallBack(List<GameDropCtrl> drop, int gold, int exp, int level, string nowFieldId, int star, bool isNew, List<DropCtrl> drops);

	public delegate void ServerEliteBattleOverCallBack(List<DropCtrl> drops, int addExp, int addGold, int addLevel, int tili);

	public delegate void EndGoldBattleOKCallBack(int addGold, int addLingJing);

	public static readonly ServerBattle Instance = new ServerBattle();

	public event ServerBattleEndCallBack serverBattleEndCallBack;

	public event ServerEliteBattleOverCallBack serverEliteBattleOverCallBack;

	public event EndGoldBattleOKCallBack endGoldBattleOKCallBack;

	/// <summary>The player's best star on each field, as the server counts them.</summary>
	public Dictionary<string, int> fieldStars = new Dictionary<string, int>();

	/// <summary>
	/// battleId is not read; a field with no entry gives 0, because TryGetValue leaves star at its
	/// default.
	/// </summary>
	public int GetFieldStar(string battleId, string fieldId)
	{
		int star;
		fieldStars.TryGetValue(fieldId, out star);
		return star;
	}

	public void BattleOver(string battleId, string fieldId, int star)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["battleId"] = battleId;
		body["fieldId"] = fieldId;
		body["star"] = star;
		ServerHelper.Instance.SendLogic("battle/over", body, BattleOverHandler);
	}

	/// <summary>
	/// The battle id is read from Stage.Ins, so the battle must still be set there; the result is
	/// sent as the star.
	/// </summary>
	public void EliteBattleOver(int result)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["battleId"] = Stage.Ins.BattleID;
		body["star"] = result;
		ServerHelper.Instance.SendLogic("battle/over", body, EliteBattleOverHandler);
	}

	public void EndGoldBattle(bool result)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["battleId"] = Stage.Ins.BattleID;
		// A won gold battle is sent as star 1 and a lost one as 0.
		body["star"] = result ? 1 : 0;
		ServerHelper.Instance.SendLogic("battle/over", body, EndGoldBattleHandler);
	}

	private void EndGoldBattleHandler(Response res)
	{
		ServerBattleOverCtrl over = UpdatePlayer(res);
		if (endGoldBattleOKCallBack != null)
		{
			endGoldBattleOKCallBack(over.addGold, over.addLingJing);
		}
	}

	private void BattleOverHandler(Response res)
	{
		ServerBattleOverCtrl over = UpdatePlayer(res);
		// Only a better star is kept: with 2 stored, a reply of 3 replaces it and a reply of 1
		// leaves it.
		if (over.star > GetFieldStar(null, over.fieldId))
		{
			fieldStars[over.fieldId] = over.star;
		}
		List<GameDropCtrl> drop = new List<GameDropCtrl>();
		foreach (DropCtrl d in over.drops)
		{
			// The raw drops become GameDropCtrl entries with their int type cast to DropType; the
			// raw list is passed on as well.
			drop.Add(new GameDropCtrl { type = (DropType)d.type, count = d.count, id = d.id });
		}
		if (serverBattleEndCallBack != null)
		{
			serverBattleEndCallBack(drop, over.addGold, over.addExp, over.addLevel, over.fieldId, over.star, over.isNew, over.drops);
		}
	}

	private void EliteBattleOverHandler(Response res)
	{
		ServerBattleOverCtrl over = UpdatePlayer(res);
		if (serverEliteBattleOverCallBack != null)
		{
			serverEliteBattleOverCallBack(over.drops, over.addExp, over.addGold, over.addLevel, over.tili);
		}
	}

	/// <summary>
	/// The player's data after the battle (or a medal grab) goes to both copies the screens read; what
	/// its drops changed (cards with the handbook, items, medal chips) is read again as at login.
	/// </summary>
	public ServerBattleOverCtrl UpdatePlayer(Response res)
	{
		ServerBattleOverCtrl over = JsonUtil.DeserializeObject<ServerBattleOverCtrl>(res.value);
		ServerPlayer.Instance.UpdatePlayerLevel(over.player.playerLevel);
		GamePlayer.Instance.data = over.player;
		ServerPlayer.Instance.data = over.player;
		// Each check scans the drops once, and a kind with no drop is not reloaded; a card drop
		// plus an item drop reloads both groups.
		if (over.drops.Exists(d => d.type == (int)DropType.CARD))
		{
			GameCards.Instance.InitGameData();
			GameAlmanac.Instance.InitGameData();
		}
		if (over.drops.Exists(d => d.type == (int)DropType.ITEM || d.type == (int)DropType.CardChip))
		{
			GameItemData.Instance.InitGameData();
		}
		if (over.drops.Exists(d => d.type == (int)DropType.MEDLCHIP))
		{
			GameMedal.Instance.InitGameData();
		}
		return over;
	}
}
