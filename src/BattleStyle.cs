/// <summary>
/// How a fighter attacks: at close quarters or from range.
/// </summary>
public enum BattleStyle
{
	Close,
	Range,
}
