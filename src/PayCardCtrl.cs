/// <summary>
/// A card's type and heaptime; the recharge panel reads type 1 as WEEK.
/// </summary>
public class PayCardCtrl
{
	public int type;
	public int heaptime;
}
