/// <summary>
/// The player's record as the server sends it: identity, levels and exp, currencies and VIP state.
/// </summary>
public class GamePlayerCtrl
{
	public string playerId;
	public string playerName;
	public int playerLevel;
	public int level;
	public int exp;
	public int sp;
	public int avatar;
	public int gem;
	public int gold;
	public int vipLevel;
	public int vipCharge;
	public int haveUseGem;
}
