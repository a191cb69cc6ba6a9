/// <summary>
/// A rune stone the player owns: its instance id, its table row (stoneId) and level, and the team
/// slot that wears it (-1 when none).
/// </summary>
public class GameStoneCtrl
{
	public string id;
	public string stoneId;
	public int level;
	public int teamIndex = -1;
	public bool isChoose;

	public string name;
	public string icon;
	public QuType quality;
	public GameProType type;
	public int val;

	/// <summary>Fills the shown values from the stone's table row; its value grows by valAdd a level.</summary>
	public void InitData()
	{
		ClientStoneCtrl row = ClientStoneData.Instance.dic[stoneId];
		name = row.name;
		icon = row.icon;
		quality = (QuType)row.quality;
		type = (GameProType)row.type;
		val = row.val + row.valAdd * (level - 1);
	}
}
