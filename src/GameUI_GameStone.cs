/*
 * Runs the stone screen, which shows either a gacha tab or a bag tab and can open detail and
 * upgrade screens on top. Openers set fromType, and for choosing they also pass the allowed
 * property types and the stone being replaced; OpenUI then picks the panel. The bag tab serves two
 * modes: choosing a stone, which is reported to subscribers of bagPanelChooseConfirmCallBack, or
 * starting an upgrade. For an upgrade the screen hides itself and subscribes to the upgrade
 * screen's close event, and CloseCallBack reopens it with the type that event reports.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameUI_GameStone : GameUI
{
    public delegate void BagPanelChooseConfirmCallBack(string id);
    public event BagPanelChooseConfirmCallBack bagPanelChooseConfirmCallBack;

    public delegate void BagPanelChooseCloseCallBack();
    public event BagPanelChooseCloseCallBack bagPanelChooseCloseCallBack;

    public static GameUI_GameStone instance;

    /// <summary>
    /// This value is kept between openings, so ClickTab2 during a choose session stays in choose
    /// mode. Every other value, gacha included, switches the bag tab to upgrade mode.
    /// </summary>
    public StoneFromType fromType;

    public List<GameProType> proTypes;

    public GameStoneCtrl detailStoneCtrl;
    public GameStoneCtrl changeStoneCtrl;

    #region Hierarchy

    public GameObject gachaPanel;
    public GameObject bagPanel;

    public GameObject gachaTitle;
    public GameObject bagTitle;
    public GameObject upgradeTitle;

    #endregion

    #region 标签

    public UISprite tab0BgSprite;
    public UISprite tab1BgSprite;
    public UISprite tab0LabelSprite;
    public UISprite tab1LabelSprite;

    #endregion

    /// <summary>
    /// Called from CloseUI after the atlas release. It drops the scene references and, when the
    /// stone manager exists, has it release its own state.
    /// </summary>
    public void Release()
    {
        tab0BgSprite = null;
        tab1BgSprite = null;
        tab0LabelSprite = null;
        tab1LabelSprite = null;

        gachaPanel = null;
        bagPanel = null;

        gachaTitle = null;
        bagTitle = null;
        upgradeTitle = null;

        if (GameUI_Ctrl_StoneManager.instance != null)
        {
            GameUI_Ctrl_StoneManager.instance.Release();
        }
    }

    void Awake()
    {
        instance = this;

        InitCallBack();
    }

    void OnDestroy()
    {
        if (GameUI_Detail_Stone.Ins != null)
        {
            GameUI_Detail_Stone.Ins.detailPanelUpgradeStoneCallBack -= HandleDetailPanelUpgrade;
        }
    }

    /// <summary>
    /// CloseCallBack calls this with nulls, so a reopen after an upgrade has no property filter and
    /// no stone to replace.
    /// </summary>
    public void OpenGameStonePanel(StoneFromType type, List<GameProType> proTypes, GameStoneCtrl stone)
    {
        fromType = type;
        this.proTypes = proTypes;
        changeStoneCtrl = stone;
        OpenUI(GameUIType.NONE);
    }

    public void OpenStoneDetailPanel(StoneFromType type, GameStoneCtrl stone)
    {
        fromType = type;
        detailStoneCtrl = stone;
        OpenUI(GameUIType.NONE);
    }

    /// <summary>
    /// UIStone skips the entry animation and hides the gacha panel, showing only the detail view
    /// for detailStoneCtrl. A type not listed only activates the root and hides the main menu.
    /// </summary>
    public override void OpenUI(GameUIType _type)
    {
        base.OpenUI(_type);
        Open();
        switch (fromType)
        {
            case StoneFromType.BagUpgradeStone:
                PlayerUIAnimation();
                OpenBagPanelForUpgrade();
                break;
            case StoneFromType.BagChooseStone:
                PlayerUIAnimation();
                OpenBagPanelForChoose();
                break;
            case StoneFromType.GachaStone:
                PlayerUIAnimation();
                OpenGachaPanel();
                break;
            case StoneFromType.UIStone:
                gachaPanel.SetActive(false);
                OpenDetailPanel();
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Close first notifies close subscribers, hides the panels, brings back the main menu, unloads
    /// icons and destroys the object. After that, atlases are released, references dropped, unused
    /// assets unloaded and a collection forced.
    /// </summary>
    public override void CloseUI(GameUIType type)
    {
        base.CloseUI(type);
        Close();
        GameTools.ReleaseAtlas(gameObject);
        Release();
        Destroy(gameObject);
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    public void Open()
    {
        this.gameObject.transform.GetChild(0).gameObject.SetActive(true);

        GameUI_MainManager.uiManager.MainMenuHide();
    }

    public void Close()
    {
        if (bagPanelChooseCloseCallBack != null)
        {
            bagPanelChooseCloseCallBack();
        }

        uiCtrl.SetActive(false);
        this.gameObject.transform.GetChild(0).gameObject.SetActive(false);

        GameUI_MainManager.uiManager.MainMenuAppear();

        HxIO.Ins.UnLoadAllICON(string.Empty);
        Destroy(gameObject);
    }

    public override void InitCallBack()
    {
        base.InitCallBack();
    }

    public override void UnitCallBack()
    {
        base.UnitCallBack();
    }

    /// <summary>
    /// Hiding only deactivates the first child, so the component and its event subscriptions stay
    /// alive while another screen is on top.
    /// </summary>
    public override void HideUI()
    {
        this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
    }

    public override void AppearUI()
    {
        this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
    }

    public void ClickClose()
    {
        CloseUI(GameUIType.NONE);
    }

    /// <summary>
    /// 升级候回调设置 因为打开orb/碎片界面需要请求 关闭请求的时候也需要 故使用回调方式执行
    /// </summary>
    public void InitUpgradeStoneCallBack()
    {
        GameUI_UpgradeStone.instance.upgradePanelCloseCallBack += CloseCallBack;
    }

    public void CloseCallBack(StoneFromType type)
    {
        // The handler removes itself first, so each upgrade leads to exactly one reopen, even if
        // the upgrade flow is started again later.
        GameUI_UpgradeStone.instance.upgradePanelCloseCallBack -= CloseCallBack;
        OpenGameStonePanel(type,null,null);
    }

    private void OpenGachaPanel()
    {
        SetTitle(0);
        gachaPanel.SetActive(true);
        bagPanel.SetActive(false);
        gachaTitle.SetActive(true);
        bagTitle.SetActive(false);
        upgradeTitle.SetActive(false);
        GameUI_Ctrl_GachaStone.instance.Init();
    }

    public void ClickTab2()
    {
        switch (fromType)
        {
            case StoneFromType.BagChooseStone:
                OpenBagPanelForChoose();
                break;
            default:
                OpenBagPanelForUpgrade();
                break;
        }
    }

    private void OpenBagPanelForUpgrade()
    {
        SetTitle(1);
        gachaPanel.SetActive(false);
        bagPanel.SetActive(true);
        gachaTitle.SetActive(false);
        bagTitle.SetActive(false);
        upgradeTitle.SetActive(true);
        GameUI_Ctrl_StoneManager.instance.InitStone(StoneFromType.BagUpgradeStone, null, null);
    }

    private void OpenBagPanelForChoose()
    {
        SetTitle(1);
        gachaPanel.SetActive(false);
        bagPanel.SetActive(true);
        gachaTitle.SetActive(false);
        bagTitle.SetActive(true);
        upgradeTitle.SetActive(false);
        GameUI_Ctrl_StoneManager.instance.InitStone(StoneFromType.BagChooseStone, proTypes, changeStoneCtrl);
    }

    private void OpenDetailPanel()
    {
        GameUI_Ctrl_GachaStone_Detail.instance.InitData(detailStoneCtrl, StoneFromType.UIStone);
    }

    /// <summary>
    /// Index 0 highlights the gacha tab and index 1 the bag tab. The chosen background gets depth 1
    /// and the other gets -1, so the chosen one draws above. Any other index leaves the sprites as
    /// they are.
    /// </summary>
    private void SetTitle(int index)
    {
        if (index == 0)
        {
            tab0BgSprite.spriteName = "Ctrl_All_BiaoQian_Choose";
            tab0BgSprite.depth = 1;
            tab1BgSprite.spriteName = "Ctrl_All_BiaoQian_Nor";
            tab1BgSprite.depth = -1;
            tab0LabelSprite.spriteName = "qidaoClick";
            tab1LabelSprite.spriteName = "fuwenNot";
        }
        else if (index == 1)
        {
            tab0BgSprite.spriteName = "Ctrl_All_BiaoQian_Nor";
            tab0BgSprite.depth = -1;
            tab1BgSprite.spriteName = "Ctrl_All_BiaoQian_Choose";
            tab1BgSprite.depth = 1;
            tab0LabelSprite.spriteName = "qidaoNot";
            tab1LabelSprite.spriteName = "fuwenClick";
        }
    }

    #region 按钮以及回调

    public void BagPanelConfirmChoose()
    {
        GameStoneCtrl stone = GameUI_Ctrl_StoneManager.instance.choosenStone;
        // Subscribers hear of the choice only when a stone is selected, but the manager's
        // ConfirmChoose runs in every case.
        if (stone != null && bagPanelChooseConfirmCallBack != null)
        {
            bagPanelChooseConfirmCallBack(stone.id);
        }
        GameUI_Ctrl_StoneManager.instance.ConfirmChoose();
    }

    public void BagPanelStoneItemUpgrade(GameStoneCtrl stone)
    {
        // This stone id is refused: a centered confirm with the LANG_201 text is shown, and the
        // screen stays visible without starting an upgrade.
        if (stone.stoneId.Equals("bs107"))
        {
            GameUI_Con_Other_Confirm.Ins.SetConfirm(GameConfirmType.CENTER, ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_201));
            GameUI_Con_Other_Confirm.Ins.InstanceUIObj();
            return;
        }

        // The screen is hidden rather than closed, so CloseCallBack can reopen it through
        // OpenGameStonePanel when the upgrade screen closes.
        HideUI();
        GameUI_Con_UpgradeStone.Ins.SetData(stone, StoneFromType.BagUpgradeStone);
        GameUI_Con_UpgradeStone.Ins.InstanceUIObj();
        InitUpgradeStoneCallBack();
    }

    public void ShowDetailPanel(GameStoneCtrl stone)
    {
        GameUI_Con_Detail.Ins.SetData(stone, StoneFromType.GachaStone);
        GameUI_Con_Detail.Ins.InstanceUIObj();
        // Subscribes on every detail open. The handler removes itself on an upgrade, and this
        // screen removes it when it is destroyed.
        GameUI_Detail_Stone.Ins.detailPanelUpgradeStoneCallBack -= HandleDetailPanelUpgrade;
        GameUI_Detail_Stone.Ins.detailPanelUpgradeStoneCallBack += HandleDetailPanelUpgrade;
    }

    /// <summary>
    /// Runs when the detail view starts an upgrade. It unsubscribes so that one detail opening
    /// gives one handoff, then hides this screen and waits for the upgrade screen to close, as the
    /// bag path does.
    /// </summary>
    private void HandleDetailPanelUpgrade()
    {
        GameUI_Detail_Stone.Ins.detailPanelUpgradeStoneCallBack -= HandleDetailPanelUpgrade;
        GameUI_GameStone.instance.HideUI();
        InitUpgradeStoneCallBack();
    }

    #endregion
}
