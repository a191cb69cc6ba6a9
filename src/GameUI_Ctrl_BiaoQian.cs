using UnityEngine;

/// <summary>
/// A tab: its background shows chosen or not.
/// </summary>
public class GameUI_Ctrl_BiaoQian : MonoBehaviour
{
	public UISprite bg;

	public void Clear()
	{
		bg = null;
	}

	public void Choose()
	{
		bg.spriteName = "Ctrl_All_BiaoQian_Choose";
	}

	public void UnChoose()
	{
		bg.spriteName = "Ctrl_All_BiaoQian_Nor";
	}
}
