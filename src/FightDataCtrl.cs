using System.Collections.Generic;

/// <summary>
/// One team of a fight: its fighters by board slot (null for an empty slot) and the team bonuses.
/// </summary>
public class FightDataCtrl
{
	public List<Fighter> fighters = new List<Fighter>();
	public int power;
	public int skill;
	public int intelligence;
	public float doubleAttack = 1f;
}
