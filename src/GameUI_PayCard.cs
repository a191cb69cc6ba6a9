using UnityEngine;

public class GameUI_PayCard : MonoBehaviour
{
	public static GameUI_PayCard Ins;

	public void Init()
	{
		Debug.Log("pay card screen: " + ServerMall.Instance.payCard.payCardList.Count + " cards");
	}
}
