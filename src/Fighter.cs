/*
 * A plain data class with no methods: naming and display fields, base and derived stats, six
 * combat level fields, the pe and pi values, and the fighter's skill list.
 */
using System.Collections.Generic;

/// <summary>
/// One monster's battle stats as the server sends them in a FightDataCtrl.
/// </summary>
public class Fighter
{
	public string name;
	public string monsterName;
	public string icon;
	public int FightPower;
	public int level;
	public int monstType;
	public QuType quality;
	public eCardAttackType attackType;
	public string nature;
	public string beatNature;
	public string beBeatNature;

	public int hp;
	public int curHp;
	public int attack;
	public int pt;
	public int initStar;
	public int strength;
	public int intelligence;
	public int artifice;
	public int speed;
	public int mr;
	public int pr;
	public int pd;
	public int md;
	public int pa;
	public int ma;
	public int dodge;
	public int hit;
	public int wreck;
	public int block;
	public int critical;
	public int tenacity;

	public int criticalLevel;
	public int tenacityLevel;
	public int blockLevel;
	public int wreckLevel;
	public int dodgeLevel;
	public int hitLevel;

	public int pe;
	public int pi;

	/// <summary>
	/// There is no initializer, so allSkills stays null until the deserialized data fills it in.
	/// </summary>
	public List<GameSkillCtrl> allSkills;
}
