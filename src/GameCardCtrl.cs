/// <summary>
/// A card the player owns, by its instance id in GameCards.dic, with its table row.
/// </summary>
public class GameCardCtrl
{
	public string id;
	public int level;
	public ClientCardCtrl data;
}
