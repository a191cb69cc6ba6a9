/*
 * Gives the device a lasting id, kept in PlayerPrefs, and hands it to getGUIDOKCallBack
 * subscribers.
 */
using System;
using UnityEngine;

public class GUIDGenerator : HxSingleton<GUIDGenerator>
{
	public delegate void GetGUIDOKCallBack(string guid);

	private const string GuidKey = "deviceGUID";

	public event GetGUIDOKCallBack getGUIDOKCallBack;

	public void GenerateGUID()
	{
		if (!PlayerPrefs.HasKey(GuidKey))
		{
			// Format "N" gives 32 hex digits without hyphens; Save writes it to disk at once.
			PlayerPrefs.SetString(GuidKey, Guid.NewGuid().ToString("N"));
			PlayerPrefs.Save();
		}
		if (getGUIDOKCallBack != null)
		{
			getGUIDOKCallBack(PlayerPrefs.GetString(GuidKey));
		}
	}
}
