public class OrderInfo
{
	public string orderId;

	public string orderTitle;

	/// <summary>
	/// money is an int. MuZhiWanManager.Pay passes it unchanged to MzwPay.
	/// </summary>
	public int money;

	public string appId;

	public string userId;
}
