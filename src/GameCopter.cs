public class GameCopter : GameBase
{
	public static readonly GameCopter Instance = new GameCopter();
}
