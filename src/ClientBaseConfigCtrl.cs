/// <summary>
/// The game's single row of settings (ClientBaseConfig): prices of the screens.
/// </summary>
public class ClientBaseConfigCtrl
{
	public int stoneGem;
	public int stoneUpgradeGold;
	public int guildGem;
}
