using System.Collections.Generic;
using UnityEngine;

public class ClientDropData : ClientDataBase
{
	public static readonly ClientDropData Instance = new ClientDropData();

	public Dictionary<string, ClientDropCtrl[]> dic = new Dictionary<string, ClientDropCtrl[]>();

	protected override void LoadData(string text)
	{
		dic = JsonUtil.DeserializeObject<Dictionary<string, ClientDropCtrl[]>>(text);
	}

	/// <summary>The icon of each entry of a drop, in the drop's order.</summary>
	public List<Texture> GetDropIcon(string dropId)
	{
		List<Texture> list = new List<Texture>();
		foreach (ClientDropCtrl drop in dic[dropId])
		{
			list.Add(HxSingleton<HxIO>.Ins.LoadOther(drop.icon));
		}
		return list;
	}

	/// <summary>A tower reward is a drop of the table: each entry's name, count and icon.</summary>
	public TowerAwardInfoCtrl GetTowerAwardCtrl(string dropId)
	{
		TowerAwardInfoCtrl info = new TowerAwardInfoCtrl();
		foreach (ClientDropCtrl drop in dic[dropId])
		{
			info.names.Add(drop.name);
			info.counts.Add(drop.count);
			info.iconTexs.Add(HxSingleton<HxIO>.Ins.LoadOther(drop.icon));
		}
		return info;
	}
}
