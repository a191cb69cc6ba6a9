/// <summary>
/// The server's answer to a stone draw or upgrade: the stone and the player's gems and gold after it.
/// </summary>
public class GameStoneDrawCtrl
{
	public GameStoneCtrl stone;
	public int gem;
	public int gold;
}
