/// <summary>
/// The handbook's tabs: creatures and equipment.
/// </summary>
public enum AlmanacType
{
	CARD,
	EQUIPMENT
}
