using UnityEngine;

/// <summary>
/// A point box on the prize wheel's score bar: the points it needs and whether they are reached;
/// a click opens its dialog.
/// </summary>
public class GameUI_Ctrl_ZhuanPanProgress : MonoBehaviour
{
	public UILabel pointLabel;
	public UISprite boxSprite;

	private JiFenBox box;

	public void InitData(JiFenBox box)
	{
		this.box = box;
		pointLabel.text = box.point.ToString();
		boxSprite.spriteName = box.haveGot ? "Box_Open" : GameActivities.Instance.MyPoint >= box.point ? "Box_Can" : "Box_Close";
	}

	void OnClick()
	{
		GameUI_ZhuanPan.Ins.OpenBoxDialog(box);
	}
}
