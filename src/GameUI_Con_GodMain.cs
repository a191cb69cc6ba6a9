using UnityEngine;

/// <summary>
/// The lobby's launcher of the god realm, with the last fight's state that picks its first panel:
/// a hit lost, a monster list asked for, a monster met while exploring.
/// </summary>
public class GameUI_Con_GodMain : GameUIConbase
{
	public static GameUI_Con_GodMain Ins;

	public bool HitLose;
	public bool OpenMonsterList;
	public bool OpenTrigger;

	void Awake()
	{
		Ins = this;
	}
}
