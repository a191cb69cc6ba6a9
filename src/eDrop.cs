/// <summary>
/// The kinds of drop, from eCard to eTrp, numbered 0 to 7.
/// </summary>
public enum eDrop
{
	eCard,
	eEquip,
	eItem,
	eSkill,
	eStone,
	eMoney,
	eGem,
	eTrp
}
