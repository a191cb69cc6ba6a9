public class GameLuckyCat : GameBase
{
	public static readonly GameLuckyCat Instance = new GameLuckyCat();
}
