using UnityEngine;

/// <summary>
/// The first-pay panel of the recharge screen: its award shows once the first pay is made.
/// </summary>
public class GameUI_FirstPay : MonoBehaviour
{
	public static GameUI_FirstPay Ins;

	public GameObject awardObj;

	void Awake()
	{
		Ins = this;
		InitData();
	}

	public void InitData()
	{
		awardObj.SetActive(ServerVIP.Ins.GetFirstPayState == FirstPayState.NOGETAWARD);
	}
}
