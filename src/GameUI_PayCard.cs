using UnityEngine;

/// <summary>
/// The week/month card panel of the recharge screens (job 24, not built yet). SDKManager
/// refreshes it after a pay notice while it is open; until then it only reports what it would show.
/// </summary>
public class GameUI_PayCard : MonoBehaviour
{
	public static GameUI_PayCard Ins;

	public void Init()
	{
		Debug.Log("pay card screen: " + ServerMall.Instance.payCard.payCardList.Count + " cards");
	}
}
