/*
 * Loads the item table keyed by item id; GetClientItemCtrl returns one row and throws
 * KeyNotFoundException when the id is absent.
 */
using System.Collections.Generic;

public class ClientItemData : ClientDataBase
{
	public static readonly ClientItemData Instance = new ClientItemData();

	public Dictionary<string, ClientItemCtrl> datas = new Dictionary<string, ClientItemCtrl>();

	public ClientItemCtrl GetClientItemCtrl(string id)
	{
		return datas[id];
	}

	protected override void LoadData(string text)
	{
		datas = JsonUtil.DeserializeObject<Dictionary<string, ClientItemCtrl>>(text);
	}
}
