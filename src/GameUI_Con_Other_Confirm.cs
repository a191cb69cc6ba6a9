/*
 * Keeps one confirm pop-up launcher, made on first use and kept across scene loads; SetConfirm
 * stores the kind and text for InitData.
 */
using UnityEngine;

public class GameUI_Con_Other_Confirm : GameUIConbase
{
	private static GameUI_Con_Other_Confirm ins;

	private GameConfirmType confirmType;

	private string msg;

	public static GameUI_Con_Other_Confirm Ins
	{
		get
		{
			if (ins == null)
			{
				GameObject go = new GameObject("GameUI_Con_Other_Confirm");
				DontDestroyOnLoad(go);
				ins = go.AddComponent<GameUI_Con_Other_Confirm>();
				ins.uiObjName = "GameUI_Confirm";
			}
			return ins;
		}
	}

	public void SetConfirm(GameConfirmType type, string info)
	{
		confirmType = type;
		msg = info;
	}

	/// <summary>
	/// Passes the stored kind and text to the built view, so SetConfirm must run first.
	/// </summary>
	public override void InitData()
	{
		base.InitData();
		uiObj.GetComponent<GameUI_Confirm>().SetConfirm(confirmType, msg);
	}
}
