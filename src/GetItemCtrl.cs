/// <summary>
/// One entry of a reward list, as the reward pop-up shows it.
/// </summary>
public class GetItemCtrl
{
	public int type;
	public string id;
	public int count;
}
