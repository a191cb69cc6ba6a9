/// <summary>
/// One educate slot and the card in it (null when empty).
/// </summary>
public class GameEducateCtrl
{
	public GameCardCtrl card;
}
