using System.Collections;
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

	/// <summary>
	/// Loads the lightmap that comes with a land model (Hry/Map/LightMap/name) and makes it the scene's.
	/// </summary>
	public static IEnumerator YieldLoadCurrentSceneLightMap(string landName)
	{
		Texture2D lightmap = Resources.Load("Hry/Map/LightMap/" + landName, typeof(Texture2D)) as Texture2D;
		yield return null;
		LightmapData data = new LightmapData();
		data.lightmapFar = lightmap;
		LightmapSettings.lightmaps = new LightmapData[] { data };
	}
}
