using System.Collections.Generic;

public class GameTeam : GameBase
{
	public static readonly GameTeam Instance = new GameTeam();

	/// <summary>The team's places, in order, each with its card (the answer names them by card id).</summary>
	public List<GameTeamCtrl> teams
	{
		get
		{
			List<GameTeamCtrl> list = new List<GameTeamCtrl>();
			foreach (string cardId in JsonUtil.DeserializeObject<List<string>>(gameData))
			{
				GameCardCtrl card;
				GameCards.Instance.dic.TryGetValue(cardId, out card);
				list.Add(new GameTeamCtrl { card = card });
			}
			return list;
		}
	}

	/// <summary>
	/// The attack value of the team: the strength, intelligence and artifice of its cards added up.
	/// </summary>
	public int GetTotalAttackVal()
	{
		int total = 0;
		foreach (string cardId in JsonUtil.DeserializeObject<List<string>>(gameData))
		{
			ClientCardCtrl card = ClientCardData.Instance.GetClientCardCtrl(cardId);
			total += card.strength + card.intelligence + card.artifice;
		}
		return total;
	}
}
