using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The nicknames a new player may draw, each for a girl's or a boy's role.
/// </summary>
public class ClientRoleNameData : ClientDataBase
{
	public static readonly ClientRoleNameData Instance = new ClientRoleNameData();

	public Dictionary<string, ClientRoleNameCtrl> dic = new Dictionary<string, ClientRoleNameCtrl>();

	protected override void LoadData(string text)
	{
		dic = JsonUtil.DeserializeObject<Dictionary<string, ClientRoleNameCtrl>>(text);
	}

	public string GetRandomName(SexType sex)
	{
		List<string> names = new List<string>();
		foreach (ClientRoleNameCtrl ctrl in dic.Values)
		{
			if (ctrl.sex == (int)sex)
			{
				names.Add(ctrl.name);
			}
		}
		return names[Random.Range(0, names.Count)];
	}
}
