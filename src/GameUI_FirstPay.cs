using UnityEngine;

public class GameUI_FirstPay : MonoBehaviour
{
	public static GameUI_FirstPay Ins;

	public void InitData()
	{
		Debug.Log("first pay screen: " + ServerVIP.Ins.GetFirstPayState);
	}
}
