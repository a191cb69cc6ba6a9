/// <summary>
/// The signed-in player's state.
/// </summary>
public class GamePlayer
{
	public static GamePlayer Instance = new GamePlayer();

	public PlayerCtrl data = new PlayerCtrl();
}
