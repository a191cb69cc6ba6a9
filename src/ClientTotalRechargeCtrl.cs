/// <summary>
/// One total recharge row that holds a single value.
/// </summary>
public class ClientTotalRechargeCtrl
{
	public int val;
}
