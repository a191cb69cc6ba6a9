/// <summary>
/// Shared copy of the player's data as the server reports it. UpdatePlayer overwrites gem and gold.
/// UpdatePlayerLevel ignores levels at or below the stored one: with 5 stored, a report of 5 or 4
/// changes nothing, while 7 sets both this data and GamePlayer's data to 7, then raises the level
/// event with 7.
/// </summary>
public class ServerPlayer
{
	public delegate void ServerUpdatePlayerLevelCallBack(int level);

	public delegate void ServerUpdatePlayerLevelForResetCallBack(int level);

	public static readonly ServerPlayer Instance = new ServerPlayer();

	public GamePlayerCtrl data = new GamePlayerCtrl();

	public event ServerUpdatePlayerLevelCallBack serverUpdatePlayerLevelCallBack;

	public event ServerUpdatePlayerLevelForResetCallBack serverUpdatePlayerLevelForResetCallBack;

	public void UpdatePlayer(int gem, int gold)
	{
		data.gem = gem;
		data.gold = gold;
	}

	/// <summary>Takes a player level the server reports and tells the listeners when it rose.</summary>
	public void UpdatePlayerLevel(int level)
	{
		if (level <= data.playerLevel)
		{
			return;
		}
		data.playerLevel = level;
		GamePlayer.Instance.data.playerLevel = level;
		if (serverUpdatePlayerLevelCallBack != null)
		{
			serverUpdatePlayerLevelCallBack(level);
		}
	}
}
