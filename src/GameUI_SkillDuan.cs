using UnityEngine;

/// <summary>
/// The skill rank-up screen: it opens listing where its material (an item row naming the fields
/// that drop it) comes from.
/// </summary>
public class GameUI_SkillDuan : GameUI
{
	public static GameUI_SkillDuan Ins;

	public GameUI_Ctrl_SkillDuanDetail detail;
	public string materialId;

	void Awake()
	{
		Ins = this;
		ClientItemCtrl material = ClientItemData.Instance.datas[materialId];
		detail.Init(1, material.source, material.name, material.icon);
	}

	void OnDestroy()
	{
		Ins = null;
	}
}
