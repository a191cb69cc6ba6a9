/// <summary>
/// One gold battle: its elite battle id, opening condition and name.
/// </summary>
public class ClientGoldBattleCtrl
{
	public string eliteBattleId;
	public string opencon;
	public string name;
}
