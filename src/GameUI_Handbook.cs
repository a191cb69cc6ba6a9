/*
 * Runs the handbook window, which has one creature tab and one equipment tab that share a single
 * item view, Item_Current. Awake publishes the window through Ins, hooks two GameAlmanac callbacks
 * and opens the creature tab. A tab switch sets the view's type, resets it to page 1 and rebuilds
 * it. The page buttons move the view and then rewrite the page label. Both almanac callbacks
 * rebuild the current view, and closing destroys the window and frees cached icons and unused
 * assets.
 */
using UnityEngine;

/// <summary>
/// Handbook window with tabs for creatures and equipment; Ins points to the one open instance.
/// </summary>
public class GameUI_Handbook : GameUI
{
    public static GameUI_Handbook Ins;
    public LabelDisplayCtrl Label_Equip;
    public LabelDisplayCtrl Label_Spirit;
    public GameUI_HandbookItem Item_Current;
    public UILabel Label_Page;

    public TweenScale UiKuangScale;
    public GameObject UiPanelMedal;

    private int transItemsCount;
    private int pagesNum = 1;
    private AlmanacType UiNowPanelType;

    private void OnDestroy()
    {
        // Unhooks here too, so a window destroyed without CloseUI is not left in GameAlmanac's
        // callback lists.
        UnitCallBack();
        Ins = null;
        Item_Current = null;
    }

    private void Awake()
    {
        // Ins is assigned before anything else, so the first tab setup below can already reach
        // this window through it.
        Ins = this;
        InitCallBack();
        Init();
        // Opens on the creature tab.
        BookSpiritClick();
        PlayerUIAnimation();
    }

    public override void Init()
    {
        base.Init();
    }

    public override void InitCallBack()
    {
        base.InitCallBack();
        GameAlmanac.Instance.gameAwardAlmanacCallBack += AwardOKCallBack;
        GameAlmanac.Instance.gameNewAlmanacCallBack += CheckNewAlmanac;
    }
    public override void UnitCallBack()
    {
        base.UnitCallBack();
        GameAlmanac.Instance.gameAwardAlmanacCallBack -= AwardOKCallBack;
        GameAlmanac.Instance.gameNewAlmanacCallBack -= CheckNewAlmanac;
    }
    public override void OpenUI(GameUIType _type)
    {
        base.OpenUI(_type);
    }
    
    /// <summary>
    /// Closing destroys the whole window and unhooks its callbacks, so a reopen builds a fresh one.
    /// </summary>
    public override void CloseUI(GameUIType type)
    {
        base.CloseUI(type);
        UnitCallBack();
        Destroy(this.gameObject);

        // The icon cache is cleared before unloading so its textures can be freed.
        HxIO.Ins.ICON.Clear();
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }
    public void Close() { CloseUI(GameUIType.NONE); }

    private void IconDisAppear()
    {
        Item_Current.gameObject.SetActive(false);
    }

    private void BookSpiritClick()
    {
        SetButtonNow(AlmanacType.CARD);
        Label_Equip.SetisChecked(false);
        Label_Spirit.SetisChecked(true);
        ResetLabelPage();
    }
    private void BookEquipClick()
    {
        SetButtonNow(AlmanacType.EQUIPMENT);
        Label_Equip.SetisChecked(true);
        Label_Spirit.SetisChecked(false);
        ResetLabelPage();
    }

    private void SetButtonNow(AlmanacType type)
    {
        Item_Current.ItemType = type;
        // Switching tabs always goes back to page 1.
        Item_Current.SetCurrentPageCount(1);
        Item_Current.gameObject.SetActive(true);
        // InitData runs only after the type and page are set, because it builds the view from
        // both.
        Item_Current.InitData();
    }

    private void HandbookBackClick()
    {
        // The page label is rewritten after each move, so it always shows the page the view
        // actually reached.
        Item_Current.PageBack();
        ResetLabelPage();
    }
    private void HandbookNextClick()
    {
        Item_Current.PageFront();
        ResetLabelPage();
    }

    public void ResetLabelPage()
    {
        // Shows current over total, for example "2/5" on page 2 of five pages.
        Label_Page.text = Item_Current.Page + "/" + Item_Current.MaxPage;
    }

    //回调函数,领取奖励后传回来一个图鉴的id
    public void AwardOKCallBack(string almanacId)
    {
        // The view is rebuilt first so it reflects the claimed reward, and then the confirm popup
        // with the LANG_118 text is configured and instantiated in that order.
        Item_Current.InitData(); 
        GameUI_Con_Other_Confirm.Ins.SetConfirm(GameConfirmType.SHOW, ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_118));
        GameUI_Con_Other_Confirm.Ins.InstanceUIObj();
    }

    public void CheckNewAlmanac()
    {
        // A newly added almanac entry redraws the page currently shown.
        Item_Current.InitData();
    }
}
