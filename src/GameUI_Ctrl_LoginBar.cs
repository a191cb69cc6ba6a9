/*
 * Loading bar text: Awake hides the bar, and SetBarValue shows progress as value/max, e.g. 3/10.
 */
using UnityEngine;

public class GameUI_Ctrl_LoginBar : MonoBehaviour
{
	public static GameUI_Ctrl_LoginBar ins;

	public UILabel stateLabel;

	public UILabel valueLabel;

	private void Awake()
	{
		ins = this;
		gameObject.SetActive(false);
	}

	public void SetBarState(BarType type)
	{
		// InitClientData gets one label, every other type the other.
		stateLabel.text = (type == BarType.InitClientData) ? "加载配置" : "加载数据";
	}

	public void SetBarValue(BarType type, int value, int max)
	{
		SetBarState(type);
		valueLabel.text = value + "/" + max;
	}
}
