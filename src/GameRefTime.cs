/// <summary>
/// A GameBase singleton reached through Ins rather than Instance; it adds nothing else.
/// </summary>
public class GameRefTime : GameBase
{
	public static readonly GameRefTime Ins = new GameRefTime();
}
