public class GameLevelUp : GameBase
{
	public static readonly GameLevelUp Instance = new GameLevelUp();
}
