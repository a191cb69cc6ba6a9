/*
 * Hosts the god-realm screens. Each sub-panel is loaded from Resources at mainPath plus that
 * panel's path and placed under panelRoot. Awake picks the first panel from the GameUI_Con_GodMain
 * flags and animates it in. uiType records which kind of panel is current and drives both the
 * background animation and back navigation in ClickClose. Each Open method hides or closes the
 * current panel, reuses a live panel through its static Ins when there is one, and otherwise loads
 * a new copy.
 */
using UnityEngine;

public class GameUI_God : GameUI
{
    public static GameUI_God Ins;

    /// <summary>
    /// Each panel path is appended to this prefix by plain concatenation, with no separator added.
    /// </summary>
    public string mainPath;
    public string AttackPanelPath;
    public string MainPanelPath;
    public string MonsterListPath;
    public string RankRwardInfoPath;
    public string PrestigeExchangePath;
    public string MeritExchangePath;
    public string PrestigeRankPath;
    public string DpsRankPath;    

    public GameObject panelRoot;
    public GameObject bg_Main;

    public GameUI_GodKillRewardResult RewardResultPanel;

    GodUIType uiType;
    /// <summary>
    /// Every Open method dereferences CurrentUI first, so Init must have set it beforehand, as
    /// Awake does.
    /// </summary>
    GameUI CurrentUI;


    /// <summary>
    /// Clearing the static Ins lets other code check it for null once the host is gone.
    /// </summary>
    void OnDestroy()
    {
        Ins = null;
        CurrentUI = null;
        panelRoot = null;
        bg_Main = null;
        RewardResultPanel = null;
    }


    public override void OpenUI(GameUIType _type)
    {
        base.OpenUI(_type);
    }

    public override void CloseUI(GameUIType type)
    {
        base.CloseUI(type);

        // The trigger is reset here without the explore check that Close makes, and the icon cache
        // is also cleared.
        ServerInfect.Instance.triggerType = InfectTriggerType.none;
        

        Destroy(this.gameObject);
        HxIO.Ins.ICON.Clear();
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    public override void InitCallBack()
    {
        base.InitCallBack();
    }

    public override void UnitCallBack()
    {
        base.UnitCallBack();
    }

    public override void Init()
    {
        string path = mainPath;

        // When HitLose is set, a claimable prestige award takes precedence over everything else.
        // For example, HitLose with OpenMonsterList set and no award opens the monster list and
        // clears OpenMonsterList, so the flag applies once. Any other lost fight, or OpenTrigger,
        // opens the attack panel, and every other case opens the main panel.
        if (GameUI_Con_GodMain.Ins.HitLose)
        {
            if (GameInfect.Instance.JudgeCanGetPrestigeAward())
            {
                path += PrestigeExchangePath;
                uiType = GodUIType.Other;
            }
            else if (GameUI_Con_GodMain.Ins.OpenMonsterList)
            {
                GameUI_Con_GodMain.Ins.OpenMonsterList = false;
                path += MonsterListPath;
                uiType = GodUIType.MonsterList;
            }
            else
            {
                path += AttackPanelPath;
                uiType = GodUIType.Attack;
            }
        }
        else if (GameUI_Con_GodMain.Ins.OpenTrigger)
        {
            path += AttackPanelPath;
            uiType = GodUIType.Attack;
        }
        else
        {
            path += MainPanelPath;
            uiType = GodUIType.Main;
        }
        

        // Init only places the panel; Awake calls PlayerUIAnimation right after to show it.
        GameObject ui = Instantiate(Resources.Load(path)) as GameObject;
        CurrentUI = ui.GetComponent<GameUI>();
        ui.transform.parent = panelRoot.transform;
        ui.transform.localPosition = Vector3.zero;
        ui.transform.localRotation = Quaternion.identity;
        ui.transform.localScale = new Vector3(1, 1, 1);
    }
    /// <summary>
    /// Callers must set uiType before this, because the PlayerUIAnimation call at the end reads it
    /// to choose the background behaviour.
    /// </summary>
    void LoadUIPanel(string path)
    {
        string fullPath = mainPath + path;
        GameObject ui = Instantiate(Resources.Load(fullPath)) as GameObject;
        CurrentUI = ui.GetComponent<GameUI>();

        ui.transform.parent = panelRoot.transform;
        ui.transform.localPosition = Vector3.zero;
        ui.transform.localRotation = Quaternion.identity;
        ui.transform.localScale = new Vector3(1, 1, 1);

        PlayerUIAnimation();

    }

    public override void PlayerUIAnimation()
    {
        // Main and attack panels show at once with the background hidden. Other panels show the
        // background and replay mainBG when it exists, then appear after ctrlAppearTime through
        // UICtrlShow.
        if (uiType == GodUIType.Main || uiType ==  GodUIType.Attack)
        {
            bg_Main.SetActive(false);
            if(CurrentUI != null)
            {

                if (!CurrentUI.gameObject.activeSelf)
                {
                    CurrentUI.gameObject.SetActive(true);
                }
                else
                {
                    CurrentUI.AppearUI();
                }
            }
        }
        else
        {
            if (mainBG != null)
            {
                bg_Main.SetActive(true);
                
                mainBG.Reset();
                mainBG.Play(true);
            }
            Invoke("UICtrlShow", ctrlAppearTime);
        }
    }

    public override void UICtrlShow()
    {
        if (CurrentUI != null)
        {
            
            // An inactive panel is activated; one that is already active but was hidden with
            // HideUI is brought back through AppearUI.
            if (!CurrentUI.gameObject.activeSelf)
            {
                CurrentUI.gameObject.SetActive(true);
            }
            else
            {
                CurrentUI.AppearUI();
            }
        }
    }


    void Awake()
    {
        Ins = this;
        Init();
        PlayerUIAnimation();
    }

    /// <summary>
    /// 打开怪物列表界面
    /// </summary>
    public void OpenMonsterListPanel(bool upStepAttack)
    {
        // Coming back from the attack panel closes it instead of hiding it, since
        // OpenAttackMonsterUI loads a new attack panel every time.
        if (upStepAttack)
        {
            CurrentUI.CloseUI(GameUIType.NONE);
        }
        else
        {
            CurrentUI.HideUI();
        }

        uiType = GodUIType.MonsterList;

        if (GameUI_GameGodMonsterList.Ins != null)
        {
            CurrentUI = GameUI_GameGodMonsterList.Ins.GetComponent<GameUI>();
            PlayerUIAnimation();
        }
        else
        {
            LoadUIPanel(MonsterListPath);
        }
    }

    /// <summary>
    /// 打开主界面
    /// </summary>
    public void OpenMainUI()
    {
        CurrentUI.HideUI();
        uiType = GodUIType.Main;
        if (GameUI_GameGodMainUI.Ins != null)
        {
            CurrentUI = GameUI_GameGodMainUI.Ins.GetComponent<GameUI>();
            PlayerUIAnimation();
        }
        else
        {
            LoadUIPanel(MainPanelPath);
        }
    }

    /// <summary>
    /// 打開攻擊怪物界面
    /// </summary>
    public void OpenAttackMonsterUI(string messageId)
    {
        CurrentUI.HideUI();
        uiType = GodUIType.Attack;
        // The message id is stored before the panel is instantiated, so it is already set when the
        // new panel's own code runs.
        GameUI_GameGodAttack.MessageId = messageId;
        LoadUIPanel(AttackPanelPath);
    }

    /// <summary>
    /// 打开查看伤害排名界面
    /// </summary>
    public void OpenRankAwardInfoUI()
    {
        CurrentUI.HideUI();
        uiType = GodUIType.Other;
        if (GameUI_GameGodRankInfo.Ins != null)
        {
            CurrentUI = GameUI_GameGodRankInfo.Ins.GetComponent<GameUI>();
            PlayerUIAnimation();
        }
        else
        {
            LoadUIPanel(RankRwardInfoPath);
        }
    }

    /// <summary>
    /// 打开查看神界声望兑换界面
    /// </summary>
    public void OpenPrestigeExchangeUI()
    {
        CurrentUI.HideUI();
        uiType = GodUIType.Other;
        if (GameUI_GameGodExchangPrestige.Ins != null)
        {
            CurrentUI = GameUI_GameGodExchangPrestige.Ins.GetComponent<GameUI>();
            PlayerUIAnimation();
        }
        else
        {
            LoadUIPanel(PrestigeExchangePath);
        }
    }

    /// <summary>
    /// 打开神威兑换界面
    /// </summary> 
    public void OpenMeritExchangeUI()
    {
        CurrentUI.HideUI();
        uiType = GodUIType.Merit;
        if (GameUI_GameGodExchangMerit.Ins != null)
        {
            CurrentUI = GameUI_GameGodExchangMerit.Ins.GetComponent<GameUI>();
            PlayerUIAnimation();
        }
        else
        {
            LoadUIPanel(MeritExchangePath);
        }
    }


    /// <summary>
    /// 打开神界声望排名界面
    /// </summary> 
    public void OpenReputationRankUI()
    {
        CurrentUI.HideUI();
        uiType = GodUIType.Rank;
        if (GameUI_GameGodReputationRank.Ins != null)
        {
            CurrentUI = GameUI_GameGodReputationRank.Ins.GetComponent<GameUI>();
            PlayerUIAnimation();
        }
        else
        {
            LoadUIPanel(PrestigeRankPath);
        }
    }

    /// <summary>
    /// 关闭当前UI
    /// </summary>
    public void ClickClose()
    {
        // Back navigation depends on the current panel. The attack panel returns to the monster
        // list, the main panel closes the whole host, and the others return to main. For monster
        // list, merit and rank, the old panel is closed through its Ins after OpenMainUI has
        // hidden it and switched CurrentUI; an Other panel is only hidden.
        switch (uiType)
        {
            case GodUIType.Attack:
                OpenMonsterListPanel(true);
                break;
            case GodUIType.Main:
                Close();
                break;
            case GodUIType.MonsterList:
                OpenMainUI();
                GameUI_GameGodMonsterList.Ins.CloseUI(GameUIType.NONE);
                break;
            case GodUIType.Other:
                OpenMainUI();
                break;
            case GodUIType.Merit:
                OpenMainUI();
                GameUI_GameGodExchangMerit.Ins.CloseUI(GameUIType.NONE);
                break;
            case GodUIType.Rank:
                OpenMainUI();
                GameUI_GameGodReputationRank.Ins.CloseUI(GameUIType.NONE);
                break;
            case GodUIType.None:
                break;
        }
    }

    public void OpenHitRwardUI(ServerInfectHitReward reward)
    {
        // The reward panel is shown on top of the current panel without changing uiType or
        // CurrentUI.
        RewardResultPanel.gameObject.SetActive(true);
        RewardResultPanel.Init(reward);
    }
    public void Close()
    {
        // When the host was entered from exploring, the explore screen is opened again and the
        // trigger cleared before the host is destroyed.
        if (ServerInfect.Instance.triggerType == InfectTriggerType.explore)
        {
            GameUI_Con_Explore.Ins.InstanceUIObj();
            ServerInfect.Instance.triggerType = InfectTriggerType.none;
        }

        Destroy(this.gameObject);
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    /// <summary>
    /// Destroys the host without the explore return or asset unloading that Close performs.
    /// </summary>
    public void CloseDestroy()
    {
        Destroy(gameObject);
    }
}
