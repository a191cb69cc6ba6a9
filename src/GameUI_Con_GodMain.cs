using UnityEngine;

/// <summary>
/// Launcher of the god realm's main screen (GameUI_God).
/// </summary>
public class GameUI_Con_GodMain : GameUIConbase
{
	private static GameUI_Con_GodMain ins;

	public static GameUI_Con_GodMain Ins
	{
		get
		{
			if (ins == null)
			{
				GameObject go = new GameObject("GameUI_Con_GodMain");
				DontDestroyOnLoad(go);
				ins = go.AddComponent<GameUI_Con_GodMain>();
				ins.uiObjName = "GameUI_God";
			}
			return ins;
		}
	}
}
