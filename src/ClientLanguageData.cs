/*
 * Loads a string table keyed by name; GetLanguage looks up the enum value's name, so the keys must
 * match GameLanguage member names exactly.
 */
using System.Collections.Generic;

public class ClientLanguageData : ClientDataBase
{
	public static readonly ClientLanguageData Instance = new ClientLanguageData();

	public Dictionary<string, string> dic = new Dictionary<string, string>();

	protected override void LoadData(string text)
	{
		dic = JsonUtil.DeserializeObject<Dictionary<string, string>>(text);
	}

	public string GetLanguage(GameLanguage lang)
	{
		return dic[lang.ToString()];
	}
}
