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
	/// <summary>The gem prices of the third training option by the times trained (1, 2, 3, more).</summary>
	public int petTrain_3_Count1;
	public int petTrain_3_Count2;
	public int petTrain_3_Count3;
	public int petTrain_3_Count4;
	/// <summary>The gem prices of the fourth training option by the times trained.</summary>
	public int petTrain_4_Count1;
	public int petTrain_4_Count2;
	public int petTrain_4_Count3;
	public int petTrain_4_Count4;
}
