using System.Collections.Generic;

/// <summary>
/// The player's items: the server answers each item id with its count; the rest comes from
/// ClientItemData. Card ids among them are pet chips and go to GameCards.
/// </summary>
public class GameItemData : GameBase
{
	public static readonly GameItemData Instance = new GameItemData();

	public Dictionary<string, GameItemCtrl> datas = new Dictionary<string, GameItemCtrl>();

	protected override void InitGameDataHandler(Response res)
	{
		base.InitGameDataHandler(res);
		datas = new Dictionary<string, GameItemCtrl>();
		GameCards.Instance.chips = new Dictionary<string, int>();
		foreach (KeyValuePair<string, int> pair in JsonUtil.DeserializeObject<Dictionary<string, int>>(res.value))
		{
			// A card id counts the card's chips (a battle drops them among the items).
			if (ClientCardData.Instance.dic.ContainsKey(pair.Key))
			{
				GameCards.Instance.chips[pair.Key] = pair.Value;
				continue;
			}
			ClientItemCtrl item = ClientItemData.Instance.datas[pair.Key];
			datas[pair.Key] = new GameItemCtrl { itemId = pair.Key, icon = item.icon, name = item.name, desc = item.desc, count = pair.Value };
		}
	}
}
