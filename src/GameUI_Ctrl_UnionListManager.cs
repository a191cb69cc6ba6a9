using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The guild list tab: a row per guild of the server's list (name, level, members) with an apply
/// or a cancel button. Init asks for the rows to be built on the next frame (needChange).
/// </summary>
public class GameUI_Ctrl_UnionListManager : MonoBehaviour
{
	public GameObject rowTemplate;
	public bool needChange;

	private List<GameObject> rows = new List<GameObject>();

	public void Init()
	{
		needChange = true;
	}

	void Update()
	{
		if (needChange)
		{
			needChange = false;
			BuildRows(ServerGuild.Instance.guildList);
		}
	}

	public void BuildRows(List<ServerGuildCtrl> guilds)
	{
		GameTools.ReleaseUI(rows);
		foreach (ServerGuildCtrl guild in guilds)
		{
			GameObject row = (GameObject)Instantiate(rowTemplate);
			row.name = guild.id;
			row.transform.parent = transform;
			row.transform.Find("Name").GetComponent<UILabel>().text = guild.name;
			row.transform.Find("Info").GetComponent<UILabel>().text = "LV." + guild.level + "  " + guild.count;
			row.SetActive(true);
			rows.Add(row);
		}
		UpdateBtnState();
	}

	/// <summary>Shows apply on the guilds not applied to and cancel on the others.</summary>
	public void UpdateBtnState()
	{
		foreach (GameObject row in rows)
		{
			bool applied = ServerGuild.Instance.applyList.Contains(row.name);
			row.transform.Find("Apply").gameObject.SetActive(!applied);
			row.transform.Find("Cancel").gameObject.SetActive(applied);
		}
	}

	public void ClickApply(GameObject btn)
	{
		GameUI_Neting.Ins.OpenUI(GameUIType.NONE);
		ServerGuild.Instance.AddGuild(btn.transform.parent.name);
	}

	public void ClickCancel(GameObject btn)
	{
		GameUI_Neting.Ins.OpenUI(GameUIType.NONE);
		ServerGuild.Instance.CancelAddGuild(btn.transform.parent.name);
	}

	public void Clear()
	{
		GameTools.ReleaseUI(rows);
	}
}
