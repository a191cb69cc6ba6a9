/// <summary>
/// The tower's three difficulties; the tower's NPC teams are kept by these.
/// </summary>
public enum ChallengeDifficulty
{
	Normal,
	Middle,
	Difficult,
}
