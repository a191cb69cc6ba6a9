/// <summary>
/// Whom a skill effect lands on, on the caster's side or the enemy's, with fixed values from 1 to
/// 14.
/// </summary>
public enum SkillEffectTarget
{
	Primary = 1,
	Self = 2,
	Friend_All = 3,
	Friend_All_But_Self = 4,
	Friend_Lowest_Hp = 5,
	Friend_Random_Three = 6,
	Enemy_Primary_Behind_One = 7,
	Enemy_All = 8,
	Enemy_Row = 9,
	Enemy_Column = 10,
	Enemy_Random_Three = 11,
	Friend_Column = 12,
	Enemy_Highest_DefEnhance = 13,
	Enemy_Lowest_Hp = 14,
}
