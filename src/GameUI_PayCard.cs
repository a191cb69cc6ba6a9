using UnityEngine;

/// <summary>
/// The week/month card panel of the recharge screen: the days left on each card.
/// </summary>
public class GameUI_PayCard : MonoBehaviour
{
	public static GameUI_PayCard Ins;

	public UILabel cardLabel;

	void Awake()
	{
		Ins = this;
		Init();
	}

	public void Init()
	{
		string text = "";
		foreach (PayCardCtrl card in ServerMall.Instance.payCard.payCardList)
		{
			text += (card.type == 1 ? "WEEK " : "MONTH ") + card.heaptime + "\n";
		}
		cardLabel.text = text.TrimEnd('\n');
	}
}
