/// <summary>
/// What the quick-buy sells: bread restores stamina.
/// </summary>
public enum ItemUseType
{
	Bread,
}
