/// <summary>
/// Holds the first-pay state, read through GetFirstPayState; SetFirstPay sets it to NOGETAWARD.
/// </summary>
public class ServerVIP
{
	public static readonly ServerVIP Ins = new ServerVIP();

	public FirstPayState firstPayState;

	public FirstPayState GetFirstPayState
	{
		get
		{
			return firstPayState;
		}
	}

	public void SetFirstPay()
	{
		firstPayState = FirstPayState.NOGETAWARD;
	}
}
