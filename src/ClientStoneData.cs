/*
 * Loads the rune stone table into a dictionary keyed by stone id, replacing the whole dictionary
 * on each load.
 */
using System.Collections.Generic;

public class ClientStoneData : ClientDataBase
{
	public static readonly ClientStoneData Instance = new ClientStoneData();

	public Dictionary<string, ClientStoneCtrl> dic = new Dictionary<string, ClientStoneCtrl>();

	protected override void LoadData(string text)
	{
		dic = JsonUtil.DeserializeObject<Dictionary<string, ClientStoneCtrl>>(text);
	}
}
