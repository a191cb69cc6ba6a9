using System.Collections.Generic;

public class GameCards : GameBase
{
	public delegate void GameEvolveCardOKCallBack(GameCardCtrl card);

	public static readonly GameCards Instance = new GameCards();

	public event GameEvolveCardOKCallBack gameEvolveCardOKCallBack;

	public Dictionary<string, GameCardCtrl> dic = new Dictionary<string, GameCardCtrl>();

	/// <summary>The player's cards as the server lists them (cardId, level), by card id.</summary>
	protected override void InitGameDataHandler(Response res)
	{
		base.InitGameDataHandler(res);
		dic.Clear();
		foreach (Dictionary<string, object> row in JsonUtil.DeserializeObject<List<Dictionary<string, object>>>(res.value))
		{
			GameCardCtrl card = new GameCardCtrl();
			card.id = (string)row["cardId"];
			card.level = System.Convert.ToInt32(row["level"]);
			card.data = ClientCardData.Instance.GetClientCardCtrl(card.id);
			dic[card.id] = card;
		}
	}

	/// <summary>The pets offered as the second-day reward: the card rows that name a second-day drop.</summary>
	public string[] SecondDayPets()
	{
		List<string> ids = new List<string>();
		foreach (KeyValuePair<string, ClientCardCtrl> pair in ClientCardData.Instance.dic)
		{
			if (pair.Value.secondDayDrop != null)
			{
				ids.Add(pair.Key);
			}
		}
		return ids.ToArray();
	}

	public string GetSecondDayDrop(string cardId)
	{
		return ClientCardData.Instance.dic[cardId].secondDayDrop;
	}
}
