public class ServerPlayer
{
	public static readonly ServerPlayer Instance = new ServerPlayer();

	public GamePlayerCtrl data = new GamePlayerCtrl();

	public void UpdatePlayer(int gem, int gold)
	{
		data.gem = gem;
		data.gold = gold;
	}
}
