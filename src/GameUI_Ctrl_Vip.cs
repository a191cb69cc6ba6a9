using UnityEngine;

/// <summary>
/// The VIP part of the privileges panel: the level, and the charge toward the next level.
/// </summary>
public class GameUI_Ctrl_Vip : MonoBehaviour
{
	public static GameUI_Ctrl_Vip instance;

	public UILabel vipLabel;
	public UILabel progressLabel;
	public UISlider slider;

	void Awake()
	{
		instance = this;
	}

	public void Init()
	{
		int vipLevel = GamePlayer.Instance.data.vipLevel;
		int vipCharge = GamePlayer.Instance.data.vipCharge;
		vipLabel.text = vipLevel.ToString();
		int top = ClientVipData.Instance.chargeMoneys.Count;
		int need = ClientVipData.Instance.chargeMoneys[vipLevel < top ? vipLevel : top - 1];
		progressLabel.text = vipCharge + "/" + need;
		slider.sliderValue = vipLevel < top ? vipCharge * 1f / need : 1f;
	}
}
