/// <summary>
/// A team slot: the player's card in it, or null.
/// </summary>
public class GameTeamCtrl
{
	public GameCardCtrl card;
}
