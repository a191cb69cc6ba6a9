/// <summary>
/// An opponent holding the medal chip the player looks for: the team's cards.
/// </summary>
public class ServerMedalEnemy
{
	public string roleId;
	public string name;
	public int level;
	public string[] cardIds;
}
