using UnityEngine;

/// <summary>
/// A point box's dialog: its drops, and the take button, open once the points are reached and the
/// box not yet taken.
/// </summary>
public class GameUI_Ctrl_ZhuanPanDialog : MonoBehaviour
{
	public UILabel pointLabel;
	public UILabel dropsLabel;
	public BoxCollider getBtn;

	private JiFenBox box;

	public void InitData(JiFenBox box)
	{
		this.box = box;
		pointLabel.text = box.point.ToString();
		string text = "";
		foreach (OpDropCtrl drop in box.drops)
		{
			text += drop.dropId + " X" + drop.count + "\n";
		}
		dropsLabel.text = text.TrimEnd('\n');
		getBtn.enabled = !box.haveGot && GameActivities.Instance.MyPoint >= box.point;
	}

	public void ClickGet()
	{
		GameActivities.Instance.GetLuckyAward(box.id);
	}
}
