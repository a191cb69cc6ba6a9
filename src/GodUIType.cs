/// <summary>
/// The panel the god realm hub shows; it decides what its close button does.
/// </summary>
public enum GodUIType
{
	Main,
	Attack,
	MonsterList,
	Other,
	Merit,
	Rank,
	None
}
