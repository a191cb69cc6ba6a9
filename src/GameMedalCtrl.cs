/// <summary>
/// One of the player's medals: its level and the count of each of its chips held.
/// </summary>
public class GameMedalCtrl
{
	public string id;
	public int level;
	public int[] chips;

	public ClientMedalCtrl data
	{
		get { return ClientMedalData.Instance.GetMedalCtrl(id); }
	}
}
