public class GameSign : GameBase
{
	public static readonly GameSign Instance = new GameSign();
}
