public class GameStone : GameBase
{
	public static readonly GameStone Instance = new GameStone();
}
