using System.Collections.Generic;

public class GameCards : GameBase
{
	public delegate void GameEvolveCardOKCallBack(GameCardCtrl card);

	public static readonly GameCards Instance = new GameCards();

	public event GameEvolveCardOKCallBack gameEvolveCardOKCallBack;

	public Dictionary<string, GameCardCtrl> dic = new Dictionary<string, GameCardCtrl>();

	/// <summary>The player's cards by nature (each nature of the card table, maybe empty); None holds them all.</summary>
	public Dictionary<eCardNature, List<GameCardCtrl>> allCardDic = new Dictionary<eCardNature, List<GameCardCtrl>>();

	/// <summary>The pet chips the player holds: card id and count.</summary>
	public Dictionary<string, int> chips = new Dictionary<string, int>();

	public int train1Count;

	public int train2Count;

	/// <summary>
	/// The answer lists the cards (card id, level); a card's id is its card id, as the team names it.
	/// Its aptitudes, nature, quality and lucks come from its table row.
	/// </summary>
	protected override void InitGameDataHandler(Response res)
	{
		base.InitGameDataHandler(res);
		dic = new Dictionary<string, GameCardCtrl>();
		allCardDic = new Dictionary<eCardNature, List<GameCardCtrl>>();
		allCardDic[eCardNature.None] = new List<GameCardCtrl>();
		foreach (ClientCardCtrl row in ClientCardData.Instance.dic.Values)
		{
			allCardDic[(eCardNature)row.nature] = new List<GameCardCtrl>();
		}
		foreach (GameCardCtrl card in JsonUtil.DeserializeObject<List<GameCardCtrl>>(res.value))
		{
			card.id = card.cardId;
			card.data = ClientCardData.Instance.GetClientCardCtrl(card.cardId);
			card.star = card.data.tinySpot;
			card.strength = card.data.strength;
			card.intelligence = card.data.intelligence;
			card.artifice = card.data.artifice;
			card.nature = (eCardNature)card.data.nature;
			card.quality = (QuType)card.data.quality;
			card.lucks = new GameLuckCtrl[card.data.luck.Length];
			for (int i = 0; i < card.lucks.Length; i++)
			{
				card.lucks[i] = new GameLuckCtrl();
				card.lucks[i].petId = card.id;
				card.lucks[i].InitLuck(card.data.luck[i]);
			}
			dic[card.id] = card;
			allCardDic[eCardNature.None].Add(card);
			allCardDic[card.nature].Add(card);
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

	/// <summary>Best first: higher quality, then higher level.</summary>
	public List<GameCardCtrl> SortCardByQualityAndLevelDown(List<GameCardCtrl> cards)
	{
		List<GameCardCtrl> list = new List<GameCardCtrl>(cards);
		list.Sort((a, b) => a.quality != b.quality ? b.quality.CompareTo(a.quality) : b.level.CompareTo(a.level));
		return list;
	}

	/// <summary>The team's cards first, in team order, then the others best first.</summary>
	public List<GameCardCtrl> SortTeamCard(List<GameCardCtrl> cards)
	{
		List<GameCardCtrl> list = new List<GameCardCtrl>();
		foreach (GameTeamCtrl team in GameTeam.Instance.teams)
		{
			if (team.card != null && cards.Contains(team.card))
			{
				list.Add(team.card);
			}
		}
		foreach (GameCardCtrl card in SortCardByQualityAndLevelDown(cards))
		{
			if (!list.Contains(card))
			{
				list.Add(card);
			}
		}
		return list;
	}

	/// <summary>Upgrade material: cards neither in the team nor in the remove list, weakest first.</summary>
	public List<GameCardCtrl> GetUpgradeCard(Dictionary<string, string> removeList)
	{
		List<GameCardCtrl> list = NotInTeam();
		list.RemoveAll(c => removeList.ContainsKey(c.id));
		list.Reverse();
		return list;
	}

	/// <summary>Cards that can be educated: not in the remove list, below their top level, not in an educate slot.</summary>
	public List<GameCardCtrl> SortEducateCards(Dictionary<string, string> removeList)
	{
		List<GameCardCtrl> list = SortCardByQualityAndLevelDown(allCardDic[eCardNature.None]);
		list.RemoveAll(c => removeList.ContainsKey(c.id) || c.level >= c.data.maxLevel);
		foreach (GameEducateCtrl educate in GameEducate.Instance.ctrls)
		{
			if (educate != null)
			{
				list.Remove(educate.card);
			}
		}
		return list;
	}

	/// <summary>Cards offered to the golden bird: those not in the team, weakest first.</summary>
	public List<GameCardCtrl> AutoGetMeltCard()
	{
		List<GameCardCtrl> list = NotInTeam();
		list.Reverse();
		return list;
	}

	public List<GameCardCtrl> GetMeltDownCard()
	{
		return NotInTeam();
	}

	/// <summary>Cards that have an evolution.</summary>
	public List<GameCardCtrl> GetEvolutionCard()
	{
		return SortCardByQualityAndLevelDown(allCardDic[eCardNature.None]).FindAll(c => ClientEvolution.Instance.dic.ContainsKey(c.cardId));
	}

	/// <summary>Cards that have an advance row.</summary>
	public List<GameCardCtrl> GetAdvCard()
	{
		return SortCardByQualityAndLevelDown(allCardDic[eCardNature.None]).FindAll(c => ClientCardAdvanceData.Instance.rows.ContainsKey(c.cardId));
	}

	private List<GameCardCtrl> NotInTeam()
	{
		List<GameCardCtrl> list = SortCardByQualityAndLevelDown(allCardDic[eCardNature.None]);
		foreach (GameTeamCtrl team in GameTeam.Instance.teams)
		{
			list.Remove(team.card);
		}
		return list;
	}
}
