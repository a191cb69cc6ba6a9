/*
 * Opens the VIP panel from Start by initializing GameUI_Ctrl_Vip. On close, it resets the main
 * manager's current-panel state and notifies GameUI_CallBack, then destroys itself and frees
 * unused assets.
 */
using System;
using UnityEngine;

public class GameUI_VIP : GameUI
{
    public static GameUI_VIP instance;

    public TweenScale self;

    void Awake()
    {
        instance = this;
		
	}

    void Start() {
        OpenUI(GameUIType.NONE);
    }

    /// <summary>
    /// 初始化面板
    /// </summary>
    public override void Init()
    {
        base.Init();
    }


    public override void OpenUI(GameUIType _type)
    {
        base.OpenUI(_type);
        GameUI_Ctrl_Vip.instance.Init();
    }

    /// <summary>
    /// 关闭面板
    /// </summary>
    public void ClickClose()
    {
        CloseUI(GameUIType.NONE);
    }

    public override void CloseUI(GameUIType type)
    {
        base.CloseUI(type);
        // Clearing uiAppear and nowType marks that no panel is showing before GameUIAppear is
        // raised.
        GameUI_MainManager.uiManager.uiAppear = false;
        GameUI_MainManager.uiManager.nowType = GameUIType.NONE;
        GameUI_CallBack.Instance.GameUIAppear();
        GameTools.ReleaseAtlas(gameObject);
        Destroy(gameObject);
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }


    public override void InitCallBack()
    {
        base.InitCallBack();
    }
}
