/// <summary>
/// Where an equipment is worn; the handbook shows one row of equipment per position.
/// </summary>
public enum EquipmentPositionType
{
	WEAPON,
	ARMOR
}
