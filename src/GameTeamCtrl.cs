/// <summary>
/// One place of the player's team and the card in it (null when empty).
/// </summary>
public class GameTeamCtrl
{
	public GameCardCtrl card;
}
