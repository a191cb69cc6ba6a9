/// <summary>
/// Small lookups the screens share.
/// </summary>
public static class GameTools
{
	/// <summary>
	/// The shown name of a nature, from the language table's row "Nature_" + its number.
	/// </summary>
	public static string GetNatureName(eCardNature nature)
	{
		return ClientLanguageData.Instance.dic["Nature_" + (int)nature];
	}
}
