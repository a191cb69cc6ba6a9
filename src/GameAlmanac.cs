public class GameAlmanac : GameBase
{
	public static readonly GameAlmanac Instance = new GameAlmanac();
}
