public class ServerActivities
{
	public static readonly ServerActivities Instance = new ServerActivities();

	public int chargeVal;

	public void AddChargeVal(int val)
	{
		chargeVal += val;
	}

	/// <summary>One prize wheel draw; the answer goes to GameActivities' one-draw listeners.</summary>
	public void ServerLuckyOne()
	{
		ServerHelper.Instance.SendLogic("activities/luckyOne", null, GameActivities.Instance.LuckyOneHandler);
	}
}
