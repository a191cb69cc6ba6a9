public class ServerActivities
{
	public static readonly ServerActivities Instance = new ServerActivities();

	public int chargeVal;

	public void AddChargeVal(int val)
	{
		chargeVal += val;
	}
}
