public class GameMedal : GameBase
{
	public static readonly GameMedal Instance = new GameMedal();
}
