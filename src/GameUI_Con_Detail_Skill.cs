using UnityEngine;

/// <summary>
/// Launcher of the skill detail pop-up: the skill to show and whether to show its change.
/// </summary>
public class GameUI_Con_Detail_Skill : GameUIConbase
{
	private static GameUI_Con_Detail_Skill ins;

	public static GameSkillCtrl skill;

	public static bool needShowChange;

	public static GameUI_Con_Detail_Skill Ins
	{
		get
		{
			if (ins == null)
			{
				GameObject go = new GameObject("GameUI_Con_Detail_Skill");
				DontDestroyOnLoad(go);
				ins = go.AddComponent<GameUI_Con_Detail_Skill>();
				ins.uiObjName = "GameUI_Detail_Skill";
			}
			return ins;
		}
	}

	/// <summary>The pop-up shows the skill's name and what it does.</summary>
	public override void InitData()
	{
		base.InitData();
		ClientSkillCtrl ctrl = ClientSkillData.Instance.GetClientSkillCtrl(skill.skillid);
		uiObj.transform.Find("Name").GetComponent<UILabel>().text = ctrl.name;
		uiObj.transform.Find("Desc").GetComponent<UILabel>().text = ctrl.desc;
	}
}
