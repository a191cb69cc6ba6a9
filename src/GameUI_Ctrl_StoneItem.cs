/*
 * A dynamic-list row for one stone, forwarding Start and OnDrag to DynamicListItemBase. Upgrade
 * hands its stone to GameUI_GameStone. Click shows a confirm message when the stone's property
 * type is in GameUI_GameStone.proTypes. Otherwise it makes this stone the single chosen one in
 * GameUI_Ctrl_StoneManager, clearing the previous choice first. Release drops the row's
 * references.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameUI_Ctrl_StoneItem : DynamicListItemBase
{
    public UITexture iconTex;
    public UILabel nameLabel;
    public UILabel equitToLabel;
    public UILabel qualityLabel;
    public UILabel levelLabel;
    public UILabel skillLabel;
    public UISprite qualityBgSprite;
    public GameObject upgradeBtObj;
    public GameObject chooseBtObj;
    public GameObject chooseTagObj;
    public GameStoneCtrl stone;

    // Use this for initialization
    void Start()
    {
        // Unity calls this class's Start, so the base setup runs only through this call; the same
        // holds for OnDrag below.
        base.Start();
    }
    public void Release()
	{
		iconTex = null;
		qualityBgSprite = null;
		upgradeBtObj = null;
		chooseBtObj = null;
		chooseTagObj = null;
	}
    // Update is called once per frame
    void Update()
    {

    }

    void OnDrag(Vector2 delta)
    {
        base.OnDrag(delta);
    }

    public void Upgrade()
    {
        GameUI_GameStone.instance.BagPanelStoneItemUpgrade(stone);
    }
    public void Click()
    {
        List<GameProType> proTypes = GameUI_GameStone.instance.proTypes;
        // A null proTypes list blocks no stone.
        if (proTypes != null && proTypes.Contains(stone.type))
        {
            GameUI_Con_Other_Confirm.Ins.SetConfirm(GameConfirmType.SHOW, ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_140));
            GameUI_Con_Other_Confirm.Ins.InstanceUIObj();
        }
        else
        {
            GameStoneCtrl chosen = GameUI_Ctrl_StoneManager.instance.choosenStone;

            if (chosen != null)
            {
                // Finds the row that holds the previously chosen stone by id and clears its tag
                // and flag. Only the first match is cleared.
                foreach (GameUI_Ctrl_StoneItem item in GameUI_Ctrl_StoneManager.instance.itemObjs)
                {
                    if (item.stone.id.Equals(chosen.id))
                    {
                        item.chooseTagObj.SetActive(false);
                        item.stone.isChoose = false;
                        break;
                    }
                }
                // The previous stone's flag is cleared even when no row holds it.
                chosen.isChoose = false;
            }

            // Clicking the already chosen stone clears it above and sets it again here, tag too.
            chooseTagObj.SetActive(true);
            stone.isChoose = true;
            GameUI_Ctrl_StoneManager.instance.choosenStone = stone;
        }

    }
}
