/*
 * Draw and upgrade each post to the server, then apply the answer. A drawn stone joins
 * allStonesDic through AddStone; an upgrade copies only the new level onto the stone already held
 * and refills it. Both then set gems and gold from the answer before raising their event; listing
 * and sorting return new lists.
 */
using System.Collections.Generic;

/// <summary>
/// The player's rune stones: the bag by instance id, the draw and the upgrade.
/// </summary>
public class GameStone : GameBase
{
	public delegate void GameDrawStoneOKCallBack(GameStoneCtrl stone);

	public delegate void GameUpgradeStoneOKCallBack();

	public delegate void GameUpgradeStoneErrorCallBack(GameErrorType type);

	public static readonly GameStone Instance = new GameStone();

	public Dictionary<string, GameStoneCtrl> allStonesDic = new Dictionary<string, GameStoneCtrl>();

	public event GameDrawStoneOKCallBack gameDrawStoneOKCallBack;

	public event GameUpgradeStoneOKCallBack gameUpgradeStoneOKCallBack;

	public event GameUpgradeStoneErrorCallBack gameUpgradeStoneErrorCallBack;

	protected override void InitGameDataHandler(Response res)
	{
		base.InitGameDataHandler(res);
		// Cleared first, so stones absent from the new answer do not linger.
		allStonesDic.Clear();
		foreach (GameStoneCtrl stone in JsonUtil.DeserializeObject<Dictionary<string, List<GameStoneCtrl>>>(res.value)["stones"])
		{
			AddStone(stone);
		}
	}

	private void AddStone(GameStoneCtrl stone)
	{
		stone.InitData();
		// A repeated id overwrites the earlier stone instead of throwing.
		allStonesDic[stone.id] = stone;
	}

	public List<GameStoneCtrl> GetAllStones()
	{
		return new List<GameStoneCtrl>(allStonesDic.Values);
	}

	public List<GameStoneCtrl> GetEquipedStones()
	{
		return GetAllStones().FindAll(s => s.teamIndex != -1);
	}

	public List<GameStoneCtrl> RemoveEquipedStone(List<GameStoneCtrl> stones, List<GameStoneCtrl> equiped)
	{
		// GameStoneCtrl does not override Equals, so Contains matches by reference; equiped must
		// hold the same objects, e.g. those from GetEquipedStones.
		return stones.FindAll(s => !equiped.Contains(s));
	}

	/// <summary>Sorts by quality, then level: highest first unless the up flags ask for lowest first.</summary>
	public List<GameStoneCtrl> SortStonesByQualityAndLevel(List<GameStoneCtrl> stones, bool qualityUp, bool levelUp)
	{
		List<GameStoneCtrl> list = new List<GameStoneCtrl>(stones);
		list.Sort(delegate(GameStoneCtrl a, GameStoneCtrl b)
		{
			// Swapping a and b reverses the order: with qualityUp false, quality 3 sorts before
			// quality 1.
			int c = qualityUp ? a.quality.CompareTo(b.quality) : b.quality.CompareTo(a.quality);
			// Level only breaks quality ties; with levelUp false, equal-quality stones at levels 2
			// and 5 come 5 first.
			if (c == 0) c = levelUp ? a.level.CompareTo(b.level) : b.level.CompareTo(a.level);
			return c;
		});
		return list;
	}

	public void DrawStone()
	{
		ServerHelper.Instance.SendLogic("stone/draw", null, DrawStoneHandler);
	}

	private void DrawStoneHandler(Response res)
	{
		GameStoneDrawCtrl data = JsonUtil.DeserializeObject<GameStoneDrawCtrl>(res.value);
		AddStone(data.stone);
		ServerPlayer.Instance.UpdatePlayer(data.gem, data.gold);
		if (gameDrawStoneOKCallBack != null)
		{
			gameDrawStoneOKCallBack(data.stone);
		}
	}

	public void UpgradeStone(string id)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["id"] = id;
		ServerHelper.Instance.SendLogic("stone/upgrade", body, UpgradeStoneHandler);
	}

	private void UpgradeStoneHandler(Response res)
	{
		GameStoneDrawCtrl data = JsonUtil.DeserializeObject<GameStoneDrawCtrl>(res.value);
		// The upgraded stone must already be held; an unknown id throws KeyNotFoundException. The
		// held object is updated so every reference sees the new level.
		GameStoneCtrl stone = allStonesDic[data.stone.id];
		stone.level = data.stone.level;
		// Recomputes val for the new level, e.g. val 10 and valAdd 5 at level 3 give 20.
		stone.InitData();
		ServerPlayer.Instance.UpdatePlayer(data.gem, data.gold);
		if (gameUpgradeStoneOKCallBack != null)
		{
			gameUpgradeStoneOKCallBack();
		}
	}
}
