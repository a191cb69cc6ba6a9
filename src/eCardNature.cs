/// <summary>
/// A card's nature; None is its only value.
/// </summary>
public enum eCardNature
{
	None,
}
