using UnityEngine;

/// <summary>
/// The draw tab of the rune stone screen: the gem price, the draw button and the last stone drawn
/// (a row whose click opens its detail).
/// </summary>
public class GameUI_Ctrl_GachaStone : MonoBehaviour
{
	public static GameUI_Ctrl_GachaStone instance;

	public UILabel costLabel;
	public GameUI_Ctrl_GameStone_Item resultItem;

	void Awake()
	{
		instance = this;
		GameStone.Instance.gameDrawStoneOKCallBack += DrawStoneCallBack;
	}

	void OnDestroy()
	{
		GameStone.Instance.gameDrawStoneOKCallBack -= DrawStoneCallBack;
	}

	public void Init()
	{
		costLabel.text = ClientBaseConfig.Instance.data.stoneGem.ToString();
		resultItem.gameObject.SetActive(false);
	}

	public void ClickDraw()
	{
		GameStone.Instance.DrawStone();
	}

	private void DrawStoneCallBack(GameStoneCtrl stone)
	{
		resultItem.stoneCtrl = stone;
		resultItem.iconTex.mainTexture = HxSingleton<HxIO>.Ins.LoadStone(stone.icon);
		resultItem.levelName.text = stone.name;
		resultItem.levelLabel.text = "LV." + stone.level;
		resultItem.gameObject.SetActive(true);
	}
}
