/*
 * Holds the server's level-up reward list. Claiming a level sends levelUp/prices, sets gems and
 * gold from the answer, then calls InitGameData again to reload the list.
 */
using System.Collections.Generic;

public class GameLevelUp : GameBase
{
	public static readonly GameLevelUp Instance = new GameLevelUp();

	public List<GameLevelUpCtrl> datas = new List<GameLevelUpCtrl>();

	protected override void InitGameDataHandler(Response res)
	{
		base.InitGameDataHandler(res);
		datas = JsonUtil.DeserializeObject<List<GameLevelUpCtrl>>(res.value);
		// uiManager can be null when no lobby exists; then the remind check is skipped.
		if (GameUI_MainManager.uiManager != null)
		{
			GameUI_MainManager.uiManager.RemindCheck(RemindType.Award, RemindCtrlType.LevelUp);
		}
	}

	public void GetLevelUpPrices(int level)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["level"] = level;
		ServerHelper.Instance.SendLogic("levelUp/prices", body, GetLevelUpPricesHandler);
	}

	private void GetLevelUpPricesHandler(Response res)
	{
		GamePlayerCtrl player = JsonUtil.DeserializeObject<GamePlayerCtrl>(res.value);
		ServerPlayer.Instance.UpdatePlayer(player.gem, player.gold);
		InitGameData();
	}
}
