using System.Collections.Generic;

/// <summary>
/// The training items' price (the first training option) by the player's level.
/// </summary>
public class ClientTrpData : ClientDataBase
{
	public static readonly ClientTrpData Instance = new ClientTrpData();

	public Dictionary<int, int> prices = new Dictionary<int, int>();

	protected override void LoadData(string text)
	{
		prices = JsonUtil.DeserializeObject<Dictionary<int, int>>(text);
	}

	public int GetTrpPrices(int level)
	{
		return prices[level];
	}
}
