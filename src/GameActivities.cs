/*
 * Client state for the activities, filled from this module's game data and refreshed by every
 * prize wheel answer. InitGameDataHandler reads the same JSON three ways: the charge total goes to
 * ServerActivities, the config and player fields come onto this instance, and the got box ids set
 * each box's flag. Ten draws and box claims are posted from here, while one-draw answers arrive
 * through LuckyOneHandler. Each answer passes through LuckyOver before its event fires.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The activities: the recharge total and the prize wheel (its slots, free draws, gem price, the
/// player's points and point boxes, the time left), with its one and ten draws and box awards.
/// </summary>
public class GameActivities : GameBase
{
	public delegate void GameTenCallBack(List<GetItemCtrl> list);

	public delegate void GameOneCallBack(List<GameDropCtrl> drop);

	public delegate void GameGetLuckyAwarkCallBack(List<GetItemCtrl> list);

	public static readonly GameActivities Instance = new GameActivities();

	public bool CanLucky;
	public OpDropCtrl[] configDrawItem = new OpDropCtrl[0];
	public int configPointGet;
	public int configFreeTime;
	public int configGemCost;
	public int MyPoint;
	public int remainFreeTime;
	public List<JiFenBox> configBox = new List<JiFenBox>();
	public float luckyLeftSeconds;

	private float loadTime;

	public event GameTenCallBack gameTenCallBack;

	public event GameOneCallBack gameOneCallBack;

	public event GameGetLuckyAwarkCallBack gameGetLuckyAwarkCallBack;

	/// <summary>The wheel's time left, counted down from the load.</summary>
	public TimeSpan luckyLeftTime
	{
		// Seconds left at load minus seconds since load, truncated and floored at zero: 120 left,
		// loaded at time 10, now 40.5, gives 89.
		get { return TimeSpan.FromSeconds(Math.Max(0, (int)(luckyLeftSeconds - (Time.time - loadTime)))); }
	}

	protected override void InitGameDataHandler(Response res)
	{
		base.InitGameDataHandler(res);
		ServerActivities.Instance.chargeVal = JsonUtil.DeserializeObject<ServerActivities>(res.value).chargeVal;
		// A throwaway instance parses the config, and its fields are copied one by one, so a new
		// config field needs its own line here.
		GameActivities data = JsonUtil.DeserializeObject<GameActivities>(res.value);
		CanLucky = data.CanLucky;
		configDrawItem = data.configDrawItem;
		configPointGet = data.configPointGet;
		configFreeTime = data.configFreeTime;
		configGemCost = data.configGemCost;
		MyPoint = data.MyPoint;
		remainFreeTime = data.remainFreeTime;
		configBox = data.configBox;
		List<string> boxesGot = JsonUtil.DeserializeObject<GameActivityLuckyCtrl>(res.value).boxesGot;
		foreach (JiFenBox box in configBox)
		{
			box.haveGot = boxesGot.Contains(box.id);
		}
		luckyLeftSeconds = data.luckyLeftSeconds;
		loadTime = Time.time;
	}

	public void GameLuckyTen()
	{
		ServerHelper.Instance.SendLogic("activities/luckyTen", null, delegate(Response res)
		{
			List<GameDropCtrl> drops = LuckyOver(res);
			// Ten-draw and box drops become display items through GameTools.GetShowList, while
			// one-draw drops are passed on raw.
			if (gameTenCallBack != null) gameTenCallBack(GameTools.GetShowList(drops));
		});
	}

	public void LuckyOneHandler(Response res)
	{
		List<GameDropCtrl> drops = LuckyOver(res);
		if (gameOneCallBack != null) gameOneCallBack(drops);
	}

	public void GetLuckyAward(string boxId)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["id"] = boxId;
		ServerHelper.Instance.SendLogic("activities/luckyAward", body, delegate(Response res)
		{
			List<GameDropCtrl> drops = LuckyOver(res);
			if (gameGetLuckyAwarkCallBack != null) gameGetLuckyAwarkCallBack(GameTools.GetShowList(drops));
		});
	}

	private List<GameDropCtrl> LuckyOver(Response res)
	{
		GameActivityLuckyCtrl data = JsonUtil.DeserializeObject<GameActivityLuckyCtrl>(res.value);
		MyPoint = data.myPoint;
		remainFreeTime = data.remainFreeTime;
		foreach (JiFenBox box in configBox)
		{
			box.haveGot = data.boxesGot.Contains(box.id);
		}
		// The answer's gem and gold replace the player's totals after each draw or claim.
		ServerPlayer.Instance.UpdatePlayer(data.gem, data.gold);
		return data.drops;
	}
}
