/*
 * Runs the guild screen with three tabs (guild list, find and create), each a manager object
 * paired with a tab control. Startup subscribes to ServerGuild's events, shows the waiting overlay
 * and requests the guild list. That reply removes the overlay and opens the list tab. Apply and
 * cancel replies refresh the buttons of whichever tabs are visible. A successful creation closes
 * this screen, charges the gems locally and fetches the player's own guild before opening the
 * my-guild screen.
 */
using UnityEngine;

public class GameUI_GameUnion : GameUI
{
    public static GameUI_GameUnion Ins;

    public GameUI_Ctrl_UnionListManager UnionListManager;
    public GameUI_Ctrl_UnionFindManager UnionFindManager;
    public GameUI_Ctrl_UnionBuildManager UnionBuildManager;

    public GameUI_Ctrl_BiaoQian UnionListBiaoQian;
    public GameUI_Ctrl_BiaoQian FindUnionBiaoQian;
    public GameUI_Ctrl_BiaoQian BuildUnionBiaoQian;

    void Awake()
    {
        Ins = this;

        Init();
    }

    /// <summary>
    /// Clears every tab and manager, drops the ServerGuild subscriptions, then unloads unused
    /// assets and forces a collection. Close runs this just before destroying the object.
    /// </summary>
    private void Clear()
    {
        UnionListManager.Clear();
        UnionFindManager.Clear();
        UnionBuildManager.Clear();
        UnionListBiaoQian.Clear();
        FindUnionBiaoQian.Clear();
        BuildUnionBiaoQian.Clear();
        UnitCallBack();

        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    public override void Init()
    {
        InitCallBack();
        PlayerUIAnimation();
        // The overlay stays up until a list, apply or cancel reply arrives, since those handlers
        // are where it is closed.
        GameUI_Neting.Ins.OpenUI(GameUIType.NONE);
        ServerGuild.Instance.GetGuildList();
    }

    public override void CloseUI(GameUIType type)
    {
        Close();
        base.CloseUI(GameUIType.NONE);
    }

    public void ClickClose()
    {
        UnionListManager.needChange = false;
        UnionFindManager.needChange = false;
        CloseUI(GameUIType.NONE);
    }

    void Close()
    {
        Clear();
        Destroy(gameObject);
    }

    public override void HideUI()
    {
        this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
    }

    public override void AppearUI()
    {
        this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
    }

    #region BtnCallBack

    public override void InitCallBack()
    {
        ServerGuild.Instance.getGuildListOKCallBack += GetUnionListCallBack;
        ServerGuild.Instance.createGuildOKCallBack += BuildUnionCallBack;
        ServerGuild.Instance.addGuildOKCallBack += ApplyGuildCallBack;
        ServerGuild.Instance.cancelAddGuildCallBack += CancelApplyUnionCallBack;
    }

    public override void UnitCallBack()
    {
        // getGuildListOKCallBack is removed here too, for a screen closed before the first reply.
        ServerGuild.Instance.getGuildListOKCallBack -= GetUnionListCallBack;
        ServerGuild.Instance.createGuildOKCallBack -= BuildUnionCallBack;
        ServerGuild.Instance.addGuildOKCallBack -= ApplyGuildCallBack;
        ServerGuild.Instance.cancelAddGuildCallBack -= CancelApplyUnionCallBack;
    }

    private void GetUnionListCallBack()
    {
        // The list handler removes itself, so only the first list reply switches to the list tab.
        ServerGuild.Instance.getGuildListOKCallBack -= GetUnionListCallBack;
        GameUI_Neting.Ins.CloseUI(GameUIType.NONE);
        TurnToUnionList();
    }

    private void BuildUnionCallBack()
    {
        CloseUI(GameUIType.NONE);
        // The gem cost is taken from the local player data. With 500 gems and a guildGem of 200,
        // the player is updated to 300 gems with unchanged gold.
        int gemLeft = ServerPlayer.Instance.data.gem - ClientBaseConfig.Instance.data.guildGem;
        ServerPlayer.Instance.UpdatePlayer(gemLeft, ServerPlayer.Instance.data.gold);
        // Subscribing before the request means the reply is not missed. GuildBtnCallBack removes
        // itself and opens the my-guild screen whatever the isInGuild value is.
        ServerGuild.Instance.getMyGuildCallBack += GuildBtnCallBack;
        ServerGuild.Instance.GetMyGuild();
    }

    private void GuildBtnCallBack(bool isInGuild)
    {
        ServerGuild.Instance.getMyGuildCallBack -= GuildBtnCallBack;
        GameUI_Con_MyUnion.Ins.InstanceUIObj();
    }

    private void ApplyGuildCallBack()
    {
        // Only active tabs are refreshed here; a tab shown later is set up by the Init call in its
        // matching TurnTo method.
        if (UnionFindManager.gameObject.activeSelf)
        {
            UnionFindManager.UpdateBtnState();
        }
        if (UnionListManager.gameObject.activeSelf)
        {
            UnionListManager.UpdateBtnState();
        }
        GameUI_Neting.Ins.CloseUI(GameUIType.NONE);
    }

    private void CancelApplyUnionCallBack()
    {
        if (UnionFindManager.gameObject.activeSelf)
        {
            UnionFindManager.UpdateBtnState();
        }
        if (UnionListManager.gameObject.activeSelf)
        {
            UnionListManager.UpdateBtnState();
        }
        GameUI_Neting.Ins.CloseUI(GameUIType.NONE);
    }
    #endregion

    /// <summary>
    /// Each TurnTo method shows one manager, hides the other two, runs that manager's Init and
    /// marks only its tab as chosen.
    /// </summary>
    public void TurnToUnionList()
    {
        UnionListManager.gameObject.SetActive(true);
        UnionFindManager.gameObject.SetActive(false);
        UnionBuildManager.gameObject.SetActive(false);

        UnionListManager.Init();
        UnionListBiaoQian.Choose();
        FindUnionBiaoQian.UnChoose();
        BuildUnionBiaoQian.UnChoose();
    }

    public void TurnToFindUnion()
    {
        UnionListManager.gameObject.SetActive(false);
        UnionFindManager.gameObject.SetActive(true);
        UnionBuildManager.gameObject.SetActive(false);

        UnionFindManager.Init();
        UnionListBiaoQian.UnChoose();
        FindUnionBiaoQian.Choose();
        BuildUnionBiaoQian.UnChoose();
    }

    public void TurnToBuildUnion()
    {
        UnionListManager.gameObject.SetActive(false);
        UnionFindManager.gameObject.SetActive(false);
        UnionBuildManager.gameObject.SetActive(true);

        UnionBuildManager.Init();
        UnionListBiaoQian.UnChoose();
        FindUnionBiaoQian.UnChoose();
        BuildUnionBiaoQian.Choose();
    }

    void OnDestroy()
    {
        // When the screen was closed through Close, Clear has already removed these handlers.
        // Removing a handler that is not subscribed leaves a C# event unchanged, so the repeat has
        // no effect.
        UnitCallBack();
    }
}
