/// <summary>
/// The attribute a rune stone raises.
/// </summary>
public enum GameProType
{
	STRENGTH,
	INTELLIGENCE,
	ARTIFICE,
	CRYSTAL,
	PSTRIKE,
	MDEF,
	PDEF
}
