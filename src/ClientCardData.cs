/*
 * Loads the card table into a dictionary keyed by card id; GetClientCardCtrl returns one row and
 * throws KeyNotFoundException for an id that is not in the table.
 */
using System.Collections.Generic;

public class ClientCardData : ClientDataBase
{
	public static readonly ClientCardData Instance = new ClientCardData();

	public Dictionary<string, ClientCardCtrl> dic = new Dictionary<string, ClientCardCtrl>();

	protected override void LoadData(string text)
	{
		dic = JsonUtil.DeserializeObject<Dictionary<string, ClientCardCtrl>>(text);
	}

	public ClientCardCtrl GetClientCardCtrl(string id)
	{
		return dic[id];
	}
}
