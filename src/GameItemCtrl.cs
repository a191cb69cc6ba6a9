/// <summary>
/// One kind of item the player holds: its table row and the count.
/// </summary>
public class GameItemCtrl
{
	public string itemId;
	public string icon;
	public string name;
	public string desc;
	public int count;
}
