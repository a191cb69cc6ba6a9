/// <summary>
/// The game's single row of settings (ClientBaseConfig): the starter pets and the prices of the screens.
/// </summary>
public class ClientBaseConfigCtrl
{
	/// <summary>The cards a new player chooses the first pet from.</summary>
	public string[] pet_born_candidate;
	public int stoneGem;
	public int stoneUpgradeGold;
	public int guildGem;
}
