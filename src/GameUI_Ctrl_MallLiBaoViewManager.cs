using UnityEngine;

/// <summary>
/// The VIP gift-pack view of the charge screen: shows the packs of one VIP level.
/// </summary>
public class GameUI_Ctrl_MallLiBaoViewManager : MonoBehaviour
{
	public bool flag;

	public UILabel vipLabel;

	public void Init(int vipLevel)
	{
		vipLabel.text = "VIP" + vipLevel;
	}

	public void Release()
	{
		vipLabel = null;
	}
}
