using UnityEngine;

/// <summary>
/// Launcher of the explore screen, which the god realm reopens when it was entered from there.
/// </summary>
public class GameUI_Con_Explore : GameUIConbase
{
	public static GameUI_Con_Explore Ins;

	void Awake()
	{
		Ins = this;
	}
}
