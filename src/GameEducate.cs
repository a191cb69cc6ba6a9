public class GameEducate : GameBase
{
	public static readonly GameEducate Instance = new GameEducate();
}
