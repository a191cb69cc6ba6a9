using System.Collections.Generic;

public class GameCards : GameBase
{
	public static readonly GameCards Instance = new GameCards();

	public Dictionary<string, GameCardCtrl> dic = new Dictionary<string, GameCardCtrl>();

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
