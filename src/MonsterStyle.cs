/// <summary>
/// How the monster on a party anchor fights.
/// </summary>
public enum MonsterStyle
{
	Close,
	Range,
}
