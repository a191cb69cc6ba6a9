/// <summary>
/// A card the player owns, by its instance id in GameCards.dic, with its table row.
/// </summary>
public class GameCardCtrl
{
	public string id;
	public string cardId;
	public int level;
	public ClientCardCtrl data;
	public int star;
	public int strength;
	public int intelligence;
	public int artifice;
	public eCardNature nature;
	public QuType quality;
	public GameLuckCtrl[] lucks = new GameLuckCtrl[0];
}
