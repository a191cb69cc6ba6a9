using UnityEngine;

public static class PELTERIA_Helper
{
	private const string NoobGuidanceKey = "NoobGuidance_";

	public static string GetNoobGuidanceId(string playerName)
	{
		return PlayerPrefs.GetString(NoobGuidanceKey + playerName, string.Empty);
	}

	public static void SaveNoobGuidanceName(string playerName, string guidanceId)
	{
		PlayerPrefs.SetString(NoobGuidanceKey + playerName, guidanceId);
		PlayerPrefs.Save();
	}
}
