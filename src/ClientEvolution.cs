using System.Collections.Generic;

/// <summary>
/// Evolutions: a card id and the card it evolves into.
/// </summary>
public class ClientEvolution : ClientDataBase
{
	public static readonly ClientEvolution Instance = new ClientEvolution();

	public Dictionary<string, string> dic = new Dictionary<string, string>();

	protected override void LoadData(string text)
	{
		dic = JsonUtil.DeserializeObject<Dictionary<string, string>>(text);
	}
}
