using UnityEngine;

/// <summary>
/// Launcher of the player's own guild screen, opened once a guild is founded.
/// </summary>
public class GameUI_Con_MyUnion : GameUIConbase
{
	public static GameUI_Con_MyUnion Ins;

	void Awake()
	{
		Ins = this;
	}
}
