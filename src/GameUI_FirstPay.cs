using UnityEngine;

/// <summary>
/// The first-pay panel of the recharge screens (job 24, not built yet). SDKManager
/// refreshes it after a pay notice while it is open; until then it only reports what it would show.
/// </summary>
public class GameUI_FirstPay : MonoBehaviour
{
	public static GameUI_FirstPay Ins;

	public void InitData()
	{
		Debug.Log("first pay screen: " + ServerVIP.Ins.GetFirstPayState);
	}
}
