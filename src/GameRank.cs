/// <summary>
/// Declares only its shared Instance; the rest is GameBase's.
/// </summary>
public class GameRank : GameBase
{
	public static readonly GameRank Instance = new GameRank();
}
