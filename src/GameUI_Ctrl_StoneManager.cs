/*
 * Fills a scrolling list of stone rows for a stone panel. InitStone must run first: it stores the
 * mode, gathers all stones, removes either the passed stone or every equipped stone, sorts them,
 * and hands them to the base list through InitData. SetOneItem then fills one row from one stone
 * and shows buttons by the stored mode. choosenStone is shared state, read when rows are drawn and
 * by ConfirmChoose.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameUI_Ctrl_StoneManager : DynamicListManagerBase
{
    public static GameUI_Ctrl_StoneManager instance;
    public List<GameStoneCtrl> stoneCtrls;
    public GameStoneCtrl choosenStone;
    public StoneFromType stoneFromType;
    public GameObject confirmChooseBtObj;

    void Awake()
    {
        base.Awake();
        instance = this;
    }

    public void Release()
    {
        // Each entry in itemObjs is cast to GameUI_Ctrl_StoneItem, so any other item type would
        // throw here.
        for (int i = 0; i < this.itemObjs.Count; i++)
        {
            ((GameUI_Ctrl_StoneItem)this.itemObjs[i]).Release();
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    void LateUpdate()
    {
        base.LateUpdate();
    }

    // Update is called once per frame
    void Update()
    {
        this.DoUpdate();
    }


    /// <summary>
    /// 初始化
    /// </summary>
    public void InitStone(StoneFromType type, List<GameProType> proTypes, GameStoneCtrl stone)
    {
        stoneFromType = type;
        // Clearing the choice on every init means no row shows the choose tag, and ConfirmChoose
        // does nothing, until a stone is picked again.
        choosenStone = null;
        stoneCtrls = GameStone.Instance.GetAllStones();

        if (type == StoneFromType.BagChooseStone)
        {
            confirmChooseBtObj.SetActive(true);
            // In choose mode only the passed stone is left out; equipped stones stay in the list
            // and the confirm button is shown.
            stoneCtrls.Remove(stone);
        }
        else
        { 
            // In every other mode, equipped stones are filtered out instead and the confirm button
            // is hidden.
            stoneCtrls = GameStone.Instance.RemoveEquipedStone(stoneCtrls, GameStone.Instance.GetEquipedStones());
            confirmChooseBtObj.SetActive(false);
        }
        stoneCtrls = GameStone.Instance.SortStonesByQualityAndLevel(stoneCtrls, false, false);
        List<object> list = new List<object>();
        // InitData takes a list of objects, so the stones are copied into one; SetOneItem casts
        // each entry back to GameStoneCtrl.
        foreach (GameStoneCtrl stoneCtrl in stoneCtrls) list.Add(stoneCtrl);
        this.InitData(list, DynamicListManagerBase.CameraState.Top, 0);
    }


    public override void SetOneItem(DynamicListItemBase itemObj, object dataCtrl, int index)
    {
        base.SetOneItem(itemObj, dataCtrl, index);
        GameUI_Ctrl_StoneItem item = (GameUI_Ctrl_StoneItem)itemObj;
        GameStoneCtrl stoneCtrl = (GameStoneCtrl)dataCtrl;
        // Row names are one-based: index 0 gives "item1".
        item.gameObject.name = "item" + (index + 1);
        item.iconTex.mainTexture = HxSingleton<HxIO>.Ins.LoadStone(stoneCtrl.icon);
        item.nameLabel.text = stoneCtrl.name;
        item.nameLabel.color = GameTools.GetSkillColor(stoneCtrl.quality);
        // The sprite name uses the enum's numeric value, so each quality needs a matching
        // QualityBG sprite.
        item.qualityBgSprite.spriteName = "QualityBG_" + (int)stoneCtrl.quality;
        item.levelLabel.text = "LV." + stoneCtrl.level;
        item.qualityLabel.text = GetStoneQuality(stoneCtrl.quality);
        item.skillLabel.text = GameTools.GetStoneAttributeDesc(stoneCtrl.type) + stoneCtrl.val;
        item.equitToLabel.text = GetEquitTo(stoneCtrl);
        item.stone = stoneCtrl;
        switch (stoneFromType)
        {
            case StoneFromType.BagChooseStone:
                item.chooseBtObj.SetActive(true);
                item.upgradeBtObj.SetActive(false);
                // The tag appears only on the row whose stone equals choosenStone; other modes
                // leave both buttons as they were.
                if (stoneCtrl.Equals(choosenStone)) item.chooseTagObj.SetActive(true);
                else item.chooseTagObj.SetActive(false);
                break;
            case StoneFromType.BagUpgradeStone:
                item.chooseBtObj.SetActive(false);
                item.upgradeBtObj.SetActive(true);
                break;
            default:
                break;
        }

        item.gameObject.SetActive(true);
    }

    private string GetStoneQuality(QuType quality)
    {
        switch (quality)
        {
            case QuType.BAI: return "白";
            case QuType.LV: return "绿";
            case QuType.LAN: return "蓝";
            case QuType.ZI: return "紫";
            case QuType.CHENG: return "橙";
            // Qualities not listed give an empty label.
            default: return string.Empty;
        }
    }

    private string GetEquitTo(GameStoneCtrl stone)
    {
        // A teamIndex of -1 marks an unequipped stone; any other value indexes GameTeam's teams to
        // show that card's name.
        if (stone.teamIndex != -1)
        {
            return GameTeam.Instance.teams[stone.teamIndex].card.data.name;
        }
        else
        { 
            return "闲置中";
        }
    }

    public void ConfirmChoose()
    {
        // With no stone chosen the panel stays open.
        if (choosenStone != null) GameUI_GameStone.instance.Close();
    }
}
