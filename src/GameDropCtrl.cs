/// <summary>
/// One drop as the server credits it.
/// </summary>
public class GameDropCtrl
{
	public DropType type;
	public int count;
	public string id;
}
