public class GameCards : GameBase
{
	public static readonly GameCards Instance = new GameCards();
}
