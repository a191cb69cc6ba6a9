/*
 * Hosts the stone upgrade panel. OpenUpgradePanel stores the stone and its source, then OpenUI
 * shows the first child, passes the stone to GameUI_Ctrl_UpgradeStone and plays the open
 * animation. After a successful upgrade from GameStone, the controller is re-initialized with the
 * same stone. Close notifies listeners with the source type, then destroys the panel.
 */
using UnityEngine;

public class GameUI_UpgradeStone : GameUI
{
    public static GameUI_UpgradeStone instance;

    public delegate void UpgradePanelCloseCallBack(StoneFromType type);
    /// <summary>
    /// Raised by Close with stoneFromType so the code that opened the panel can react to it
    /// closing.
    /// </summary>
    public event UpgradePanelCloseCallBack upgradePanelCloseCallBack;

    public GameStoneCtrl stone;
    public StoneFromType stoneFromType;

    // Use this for initialization
    void Awake () {
        instance = this;
        InitCallBack();
    }

    private void Release()
    {
        GameUI_Ctrl_UpgradeStone.instance.Release();
    }

    void OnDestroy()
    {
        UnitCallBack();
    }


    public void OpenUpgradePanel(GameStoneCtrl stone, StoneFromType _type)
    {
        // Both fields must be set before OpenUI, because Open and the upgrade callback read stone.
        this.stone = stone;
        stoneFromType = _type;
        OpenUI(GameUIType.NONE);
    }

    public override void OpenUI(GameUIType _type)
    {
        base.OpenUI(_type);
        Open();
        PlayerUIAnimation();

    }

    /// <summary>
    /// The GameStone subscriptions made in Awake are removed in OnDestroy.
    /// </summary>
    public override void CloseUI(GameUIType _type)
    {
        base.CloseUI(_type);
        GameTools.ReleaseAtlas(gameObject);
        Release();
        Destroy(gameObject);
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    public override void HideUI()
    {
        base.HideUI();
        // Hiding only deactivates the object, so the subscriptions and the stored stone stay in
        // place for AppearUI.
        gameObject.SetActive(false);
    }

    public override void AppearUI() {
        base.AppearUI();
        gameObject.SetActive(true);
    }

    public override void InitCallBack()
    {
        GameStone.Instance.gameUpgradeStoneOKCallBack += ClickUpgradeOKCallBack;
        GameStone.Instance.gameUpgradeStoneErrorCallBack += ClickUpgradeErrorCallBack;
    }

    public override void UnitCallBack()
    {
        GameStone.Instance.gameUpgradeStoneOKCallBack -= ClickUpgradeOKCallBack;
        GameStone.Instance.gameUpgradeStoneErrorCallBack -= ClickUpgradeErrorCallBack;
    }

    #region ser、close

    public void Open(){
        gameObject.transform.GetChild(0).gameObject.SetActive(true);
        GameUI_Ctrl_UpgradeStone.instance.Init(stone);
    }

    public void Close()
    {
        // Listeners receive stoneFromType while the panel still exists; CloseUI then destroys it.
        if (upgradePanelCloseCallBack != null)
        {
            upgradePanelCloseCallBack(stoneFromType);
        }

        CloseUI(GameUIType.NONE);
    }

    #endregion

    #region call back


    private void ClickUpgradeOKCallBack()
    {
        // Re-runs the controller's Init with the stored stone once GameStone reports the upgrade
        // succeeded.
        GameUI_Ctrl_UpgradeStone.instance.Init(stone);
    }

    private void ClickUpgradeErrorCallBack(GameErrorType _type)
    {

    }
    #endregion

    #region 界面按钮事件
    public void UpgradePanelUpgrade()
    {
    }
    #endregion
}
