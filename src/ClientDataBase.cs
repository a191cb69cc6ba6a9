/*
 * Base of the config tables. Init names the table after its class and registers it, and LoadConfig
 * then reads the text asset of that name from the shared bundle and hands it to LoadData; without
 * Init, configName stays null.
 */
using System.Collections.Generic;
using UnityEngine;

public class ClientDataBase
{
	public string configName;

	public Dictionary<string, Dictionary<string, object>> rows;

	public void Init()
	{
		configName = GetType().Name;
		InitData.Instance.clientDataList.Add(this);
	}

	public void LoadConfig()
	{
		TextAsset asset = (TextAsset)InitData.Instance.bundle.Load(configName);
		LoadData(asset.text);
	}

	protected virtual void LoadData(string text)
	{
		rows = JsonUtil.DeserializeObject<Dictionary<string, Dictionary<string, object>>>(text);
	}
}
