using System.Collections.Generic;

/// <summary>
/// The talks: each id holds its lines in the order they are spoken.
/// </summary>
public class ClientDialogData : ClientDataBase
{
	public static readonly ClientDialogData Instance = new ClientDialogData();

	public Dictionary<string, List<ClientDialogCtrl>> dic = new Dictionary<string, List<ClientDialogCtrl>>();

	protected override void LoadData(string text)
	{
		dic = JsonUtil.DeserializeObject<Dictionary<string, List<ClientDialogCtrl>>>(text);
	}

	public IEnumerable<ClientDialogCtrl> GetDialogById(string id)
	{
		return dic[id];
	}
}
