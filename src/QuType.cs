/// <summary>
/// Quality tiers, white to orange; BAI is 1 (SkillCard indexes INK by quality - 1).
/// </summary>
public enum QuType
{
	BAI = 1,
	LV,
	LAN,
	ZI,
	CHENG,
	ALL,
}
