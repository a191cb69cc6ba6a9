using System.Collections.Generic;

/// <summary>
/// The handbook's creatures: one evolution line (card ids, first form first) a row.
/// </summary>
public class ClientAlmanacData : ClientDataBase
{
	public static readonly ClientAlmanacData Instance = new ClientAlmanacData();

	public Dictionary<string, string[]> dic = new Dictionary<string, string[]>();

	protected override void LoadData(string text)
	{
		dic = JsonUtil.DeserializeObject<Dictionary<string, string[]>>(text);
	}
}
