/*
 * Drives a lucky-draw wheel panel whose slots are filled from GameActivities.configDrawItem and
 * whose points bar and reward boxes are filled from GameActivities. ClickOne and ClickTen either
 * send a draw at once or open a confirm whose handler sends it, showing the GameUI_Neting overlay
 * each time. Results come back through the GameActivities callbacks hooked in InitCallBack. A
 * single draw sets targetIndex and isbeginDraw so Update spins the chooseItme marker until it
 * lands on the won slot. Ten draws and box rewards show the reward list at once, and each result
 * path ends by refreshing the points and boxes.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GameUI_ZhuanPan : GameUI
{
	/// <summary>
	/// Seconds between marker steps at the start of a spin; drawFrequency is set back to this value
	/// when a spin stops.
	/// </summary>
	private const float FREQUENCY = 0.1f;

    /// <summary>
    /// Points at this instance from Awake on.
    /// </summary>
    public static GameUI_ZhuanPan Ins;
    public GameUI_Ctrl_ZhuanPanDialog AwarkDialog;//奖励dialog
    public UILabel leftTime;
    public UILabel tip;
    public UILabel scoreText;
    public int score;

    /// <summary>
    /// Reward boxes along the points bar; ZhuanPanRefreshBoxInfo shows and fills one for each
    /// configBox entry.
    /// </summary>
    public GameObject[] boxs;
    public UISprite[] boxsSprite;
    public UILabel[] boxsLabel;

    public UISlider scoreSlider;

    /// <summary>
    /// Wheel slots; the marker steps through them in array order.
    /// </summary>
    public GameObject[] items;
    public UITexture[] item_bgs;
    public UITexture[] item_icons;
    public UILabel[] item_count;
    public UILabel[] item_type;
    public GameObject chooseItme;

    public GameObject collider;
    /// <summary>
    /// Rewards to show when a spin stops; DrawOneCallBack sets it before the spin starts and
    /// DrawTenCallBack sets it directly.
    /// </summary>
    List<GetItemCtrl> getList;

    //是否开始抽了
    private bool isbeginDraw = false;
    //正确位置
    public int targetIndex = -1;
    //动画播放速度
    private float drawFrequency = FREQUENCY;
    //最后抽中的位置
    private int lastIndex = 0;
    //Chos位置
    private int curIndex = 0;
    //动画循环count
    private int indexCount = 0;
    //动画停止count
    private int stopIndexCount = 0;
    //抽奖时间
    private float dtime = 0;

    void Awake()
    {
        Ins = this;
        Init();
        InitCallBack();

    }

    public override void Init()
    {
       InitDrawItems();
         ZhuanPanRefreshBoxInfo();
        // The countdown starts only when CanLucky is true; once started, CheckTime reschedules
        // itself until CloseUI cancels it.
        if (GameActivities.Instance.CanLucky)
        {
            CheckTime();
        }
    }
    //初始化抽奖物品
    private void InitDrawItems()
    {
        //init items
        OpDropCtrl[] drawItem = GameActivities.Instance.configDrawItem;
        // Slot i shows config entry i, so items and every item_* array need at least as many
        // entries as configDrawItem; a drop type with no case below leaves its slot as it was.
        for (int i = 0; i < drawItem.Length; i++)
        {
            DropType type = (DropType)drawItem[i].dropType;
            switch (type)
            {
                case DropType.CARD:
                    items[i].GetComponent<GameUI_Ctrl_Icon>().Init(drawItem[i].dropId, DropType.CARD);
                    ClientCardCtrl card = ClientCardData.Instance.GetClientCardCtrl(drawItem[i].dropId);
                    item_icons[i].mainTexture = HxSingleton<HxIO>.Ins.LoadPetIcon(card.icon);
                    item_bgs[i].mainTexture = HxSingleton<HxIO>.Ins.LoadPetIcon("Q_Lv" + card.quality);
                    item_bgs[i].transform.localScale = new Vector3(90, 90, 0);
                    item_count[i].text = "X" + drawItem[i].count.ToString();
                    item_type[i].text = string.Empty;
                    break;
                // Card chips set up the icon control with DropType.CARD, as cards do, and differ
                // only in the one-character mark written to item_type.
                case DropType.CardChip:
                    items[i].GetComponent<GameUI_Ctrl_Icon>().Init(drawItem[i].dropId, DropType.CARD);
                    ClientCardCtrl chipCard = ClientCardData.Instance.GetClientCardCtrl(drawItem[i].dropId);
                    item_icons[i].mainTexture = HxSingleton<HxIO>.Ins.LoadPetIcon(chipCard.icon);
                    item_bgs[i].mainTexture = HxSingleton<HxIO>.Ins.LoadPetIcon("Q_Lv" + chipCard.quality);
                    item_bgs[i].transform.localScale = new Vector3(90, 90, 0);
                    item_count[i].text = "X" + drawItem[i].count.ToString();
                    item_type[i].text = ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_53).Substring(0,1);
                    break;
                case DropType.EQUIP:
                    items[i].GetComponent<GameUI_Ctrl_Icon>().Init(drawItem[i].dropId, DropType.EQUIP);
                    ClientEquipmentCtrl equip = ClientEquipment.Instance.GetEquipCtrl(drawItem[i].dropId);
                    item_icons[i].mainTexture = HxSingleton<HxIO>.Ins.LoadEquip(equip.icon);
                    // Equipment slots hide the background instead of loading a quality frame.
                    item_bgs[i].gameObject.SetActive(false);
                    item_count[i].text = "X" + drawItem[i].count.ToString();
                    item_type[i].text = string.Empty;
                    break;
                case DropType.EquipmentChip:
                    items[i].GetComponent<GameUI_Ctrl_Icon>().Init(drawItem[i].dropId, DropType.EQUIP);
                    ClientEquipmentCtrl chipEquip = ClientEquipment.Instance.GetEquipCtrl(drawItem[i].dropId);
                    item_icons[i].mainTexture = HxSingleton<HxIO>.Ins.LoadEquip(chipEquip.icon);
                    item_bgs[i].gameObject.SetActive(false);
                    item_count[i].text = "X" + drawItem[i].count.ToString();
                    item_type[i].text = ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_50).Substring(0,1);
                    break;
                case DropType.GEM:
                    // Gem and gold slots have no item id, so the icon's collider is closed instead
                    // of being initialised with one.
                    items[i].GetComponent<GameUI_Ctrl_Icon>().CloseCollider();
                    item_icons[i].mainTexture = HxSingleton<HxIO>.Ins.LoadOther("gem");
                    item_bgs[i].mainTexture = HxSingleton<HxIO>.Ins.LoadItem("bg");
                    item_bgs[i].transform.localScale = new Vector3(80, 80, 0);
                    item_count[i].text = "X" + drawItem[i].count.ToString();
                    item_type[i].text = string.Empty;
                    break;
                case DropType.GOLD:
                    items[i].GetComponent<GameUI_Ctrl_Icon>().CloseCollider();
                    item_icons[i].mainTexture = HxSingleton<HxIO>.Ins.LoadOther("gold");
                    item_bgs[i].mainTexture = HxSingleton<HxIO>.Ins.LoadItem("bg");
                    item_bgs[i].transform.localScale = new Vector3(80, 80, 0);
                    item_count[i].text = "X" + drawItem[i].count.ToString();
                    item_type[i].text = string.Empty;
                    break;
                case DropType.ITEM:
                    items[i].GetComponent<GameUI_Ctrl_Icon>().Init(drawItem[i].dropId, DropType.ITEM);
                    ClientItemCtrl item = ClientItemData.Instance.GetClientItemCtrl(drawItem[i].dropId);
                    item_icons[i].mainTexture = HxSingleton<HxIO>.Ins.LoadItem(item.icon);
                    item_bgs[i].mainTexture = HxSingleton<HxIO>.Ins.LoadItem("bg");
                    item_bgs[i].transform.localScale = new Vector3(90, 90, 0);
                    item_count[i].text = "X" + drawItem[i].count.ToString();
                    item_type[i].text = string.Empty;
                    break;
            }
        }
    }

    private void ZhuanPanRefreshBoxInfo()
    {
        tip.text = string.Format("每抽壹次積分累計增加{0}分，每天可以免費抽取{1}次", GameActivities.Instance.configPointGet, GameActivities.Instance.configFreeTime);
        score = GameActivities.Instance.MyPoint;
        // The bar treats 100 points as full: 45 points gives 0.45, and 150 points is clamped to 1.
        scoreSlider.sliderValue = Mathf.Clamp01(score / 100f);
        scoreText.text = score.ToString();
        int count = GameActivities.Instance.configBox.Count;
        // Every configured box is shown and given its config entry, so boxs needs at least
        // configBox.Count entries.
        for (int i = count - 1; i >= 0; i--)
        {
            boxs[i].SetActive(true);
            boxs[i].GetComponent<GameUI_Ctrl_ZhuanPanProgress>().InitData(GameActivities.Instance.configBox[i]);
        }
    }

    public void OpenBoxDialog(JiFenBox jifenBox)
    {
        // The dialog is filled before it is shown; GetAwardCallBack hides it again once the reward
        // arrives.
        AwarkDialog.InitData(jifenBox);
        AwarkDialog.gameObject.SetActive(true);
    }
    public void CloseBoxDialog()
    {
        AwarkDialog.gameObject.SetActive(false);
    }

    void Update()
    {
        if (isbeginDraw)
        {
            // Each time dtime passes drawFrequency the marker moves one slot, wrapping from the
            // last slot back to 0.
            if (dtime > drawFrequency)
            {
                curIndex++;
                if (curIndex > items.Length - 1)
                {
                    curIndex = 0;
                }
                indexCount += 1;

                chooseItme.transform.localPosition = items[curIndex].transform.localPosition;

                // Slowdown starts after 28 steps and only once a target is known. Each slow step
                // adds 0.5 / (lastIndex + 14) seconds: with lastIndex 0 that is about 0.036, so
                // after the 15 slow steps needed before a stop the delay is about 0.64 seconds.
                if (indexCount >= 28 && targetIndex > 0)
                {
                    drawFrequency += (0.5f / (lastIndex + 14f));
                    stopIndexCount += 1;

                    // targetIndex is one more than the slot index, so the marker stops on slot
                    // targetIndex - 1.
                    if (stopIndexCount > 14 && curIndex == targetIndex - 1)
                    {
                        // Stopping resets all spin state and records the landing slot in
                        // lastIndex, which the next spin's slowdown uses. It then shows the
                        // rewards from getList and refreshes points and boxes.
                        drawFrequency = FREQUENCY;
                        indexCount = 0;
                        stopIndexCount = 0;
                        isbeginDraw = false;
                        dtime = 0;
                        targetIndex = -1;
                        lastIndex = curIndex;
                        collider.SetActive(false);
                        GameUI_MainManager.uiManager.OpenGetItem(getList, this.transform);
                        ZhuanPanRefreshBoxInfo();

                        Debug.Log("stop");
                        return;
                    }

                }

                // dtime is cleared after each step and then grows by the frame time, so the marker
                // moves at most one slot per frame.
                dtime = 0;
            }
            dtime += Time.deltaTime;
        }
    }

    void CheckTime()
    {
        // The label is rebuilt from luckyLeftTime every second. Invoke and CancelInvoke find the
        // method by its name, so the method must keep the name CheckTime.
        TimeSpan span = GameActivities.Instance.luckyLeftTime;
        leftTime.text = span.Days.ToString() + GameLanguage.Day + span.Hours.ToString() + GameLanguage.Hour + span.Minutes.ToString() + GameLanguage.Min + span.Seconds.ToString() + GameLanguage.Sec;
        Invoke("CheckTime", 1);
    }

    public override void InitCallBack()
    {
        GameActivities.Instance.gameTenCallBack += new GameActivities.GameTenCallBack(DrawTenCallBack);
        GameActivities.Instance.gameOneCallBack += new GameActivities.GameOneCallBack(DrawOneCallBack);
        GameActivities.Instance.gameGetLuckyAwarkCallBack += new GameActivities.GameGetLuckyAwarkCallBack(GetAwardCallBack);
    }
    public override void UnitCallBack()
    {
        base.UnitCallBack();
        // A new delegate for the same method on this instance compares equal to the one added, so
        // these removals undo the subscriptions made in InitCallBack.
        GameActivities.Instance.gameTenCallBack -= new GameActivities.GameTenCallBack(DrawTenCallBack);
        GameActivities.Instance.gameOneCallBack -= new GameActivities.GameOneCallBack(DrawOneCallBack);
        GameActivities.Instance.gameGetLuckyAwarkCallBack -= new GameActivities.GameGetLuckyAwarkCallBack(GetAwardCallBack);
    }

    public override void OpenUI(GameUIType _type)
    {
        base.OpenUI(_type);
    }

    public override void CloseUI(GameUIType type)
    {
        // The type is ignored: closing destroys this object and stops the countdown.
        Close();
        CancelInvoke("CheckTime");
    }
    public void ClickClose()
    {
        CloseUI(GameUIType.NONE);
        // Also closes the GameUI_TotalHuoDong panel when one exists.
        if (GameUI_TotalHuoDong.Ins != null)
        {
            GameUI_TotalHuoDong.Ins.Close();
        }
    }
    private void Close()
    {
        // Unloading unused assets is requested before the panel's object is destroyed.
        Resources.UnloadUnusedAssets();
        Destroy(gameObject);
    }
    public void ClickOne()
    {
        // The waiting overlay opens when a draw is sent, as for ten draws, so a cancelled confirm
        // leaves none open.
        if (GameActivities.Instance.remainFreeTime > 0)
        {
            GameUI_Neting.Ins.OpenUI();
            ServerActivities.Instance.ServerLuckyOne();
        }
        else
        {
            // With no free draws left, one draw costs configGemCost gems and is sent only from the
            // confirm handler.
            int gemCost = GameActivities.Instance.configGemCost;
            GameUI_Con_Other_Confirm.Ins.SetConfirm(GameConfirmType.ALL, string.Format("您確定花費{0}鑽石抽壹次嗎？", gemCost));
            GameUI_Con_Other_Confirm.Ins.InstanceUIObj();
            GameUI_Confirm.Ins.clickConfirmCallBack += new GameUI_Confirm.ClickConfirmCallBack(HandleClickOneConfirmCallBack);
        }
        
    }

    private void HandleClickOneConfirmCallBack()
    {
        // The handler removes itself when it runs, so one confirm sends one draw.
        GameUI_Confirm.Ins.clickConfirmCallBack -= new GameUI_Confirm.ClickConfirmCallBack(HandleClickOneConfirmCallBack);
        GameUI_Neting.Ins.OpenUI();
        ServerActivities.Instance.ServerLuckyOne();
    }
    public void ClickTen()
    {
        if (GameActivities.Instance.remainFreeTime < 10)
        {
            // Free draws cover part of the ten and the rest are paid: with 3 free draws and a cost
            // of 20, 7 draws cost 140 gems.
            int paidCount = 10 - GameActivities.Instance.remainFreeTime;
            int gemCosts =  GameActivities.Instance.configGemCost* paidCount;
            GameUI_Con_Other_Confirm.Ins.SetConfirm(GameConfirmType.ALL, string.Format("您確定花費{0}鑽石抽十次嗎？\n(其中免費{1}次)", gemCosts,GameActivities.Instance.remainFreeTime));
            GameUI_Con_Other_Confirm.Ins.InstanceUIObj();
            GameUI_Confirm.Ins.clickConfirmCallBack += new GameUI_Confirm.ClickConfirmCallBack(HandleClickTenConfirmCallBack);
        }
        else
        {
            GameUI_Neting.Ins.OpenUI();
            // Ten draws go through GameActivities.GameLuckyTen, while a single draw is sent with
            // ServerActivities.ServerLuckyOne.
            GameActivities.Instance.GameLuckyTen();
        }
        
    }

    private void HandleClickTenConfirmCallBack()
    {
        GameUI_Confirm.Ins.clickConfirmCallBack -= new GameUI_Confirm.ClickConfirmCallBack(HandleClickTenConfirmCallBack);
        GameUI_Neting.Ins.OpenUI();
        GameActivities.Instance.GameLuckyTen();
    }

    void DrawOneCallBack(List<GameDropCtrl> drop)
    {
        // Finds which slot the single-draw result matches, then starts the spin.
        OpDropCtrl[] drawItem = GameActivities.Instance.configDrawItem;
        for (int i = 0; i < drawItem.Length; i++)
        {
            for (int j = 0; j < drop.Count; j++)
            {
                // Gem and gold entries are matched by type and count only, and other drops also by
                // id. If several slots match, the last one wins, and targetIndex stores that slot
                // index plus one.
                if (drop[j].type == DropType.GEM || drop[j].type == DropType.GOLD)
                {
                    if ((int)drop[j].type == drawItem[i].dropType && drawItem[i].count == drop[j].count)
                    {
                        targetIndex = (i + 1);
                    }
                }
                else if (drawItem[i].dropType == (int)drop[j].type && drawItem[i].dropId == drop[j].id && drawItem[i].count == drop[j].count)
                {
                    targetIndex = (i + 1);
                }
            }
        }

        getList = GameTools.GetShowList(drop);
        // The overlay opened when the draw was sent is closed here, and collider stays active
        // until Update stops the spin.
        GameUI_Neting.Ins.CloseUI(GameUIType.NONE);
        collider.SetActive(true);
        isbeginDraw = true;
    }

    void DrawTenCallBack(List<GetItemCtrl> list)
    {
        // Ten draws skip the spin and show the rewards at once.
        getList = list;
        GameUI_MainManager.uiManager.OpenGetItem(list, this.transform);
        GameUI_Neting.Ins.CloseUI(GameUIType.NONE);
        ZhuanPanRefreshBoxInfo();
    }

    void GetAwardCallBack(List<GetItemCtrl> drop)
    {

        // A reward from a points box is shown, then points and boxes are refreshed and the box
        // dialog is hidden.
        GameUI_MainManager.uiManager.OpenGetItem(drop, this.transform);
        ZhuanPanRefreshBoxInfo();
        CloseBoxDialog();
    }
}
