/// <summary>
/// What a drop is; the server sends it as an int (10 counts as coin, 13 is a card chip).
/// </summary>
public enum DropType
{
	CARD = 1,
	EQUIP = 2,
	ITEM = 3,
	SKILL = 4,
	MEDLCHIP = 5,
	GEM = 9,
	GOLD = 10,
	EquipmentChip = 11,
	SkillChip = 12,
	CardChip = 13,
}
