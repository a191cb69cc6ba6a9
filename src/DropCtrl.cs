/// <summary>
/// One drop of a battle's end as the client shows it: its DropType as an int, the count, the table
/// id and, for a card, the instance id of the card the player got.
/// </summary>
public class DropCtrl
{
	public int type;
	public int count;
	public string id;
	public string insId;
}
