/// <summary>
/// A card's attack type, with the two values P and M.
/// </summary>
public enum eCardAttackType
{
	P,
	M,
}
