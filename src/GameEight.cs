public class GameEight : GameBase
{
	public static readonly GameEight Instance = new GameEight();
}
