/*
 * SDKManager is the single scene object that links the game to a native platform SDK. On Start it
 * fixes the platform type and initializes the network layer. On Android or iOS it then adds the
 * matching platform component, builds the shared userInfo package and subscribes to payment
 * notifications. Native code replies through public string methods: SDKCallBack parses JSON into
 * an SDKPackage and hands it to the platform instance, whose CallBack routes it by msgType to
 * virtual handlers that subclasses override. PayNotifyCallBack applies confirmed payments to
 * player, VIP and pay card state, then refreshes any open charge screens.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

/// <summary>
/// Lives on a GameObject whose name is passed to native code as the receiver of replies, so methods
/// taking one string here are entry points for native messages.
/// </summary>
public class SDKManager : MonoBehaviour
{
    public delegate void ShareImageOKCallBack(bool result);

    public delegate void SDKGameInitCallBack();

    public static PayCardType payCardType;

    /// <summary>
    /// Set in Start, so it is null until this component has started.
    /// </summary>
    public static SDKManager ins;
    public UserState userState;
    public SDKPlatformType platformType;
    /// <summary>
    /// Filled by InitSDKInsBase only when still null, so a component assigned beforehand is kept;
    /// it stays null on runtimes other than Android and iOS.
    /// </summary>
    public SDKPlatformBase platformBaseIns;
    public bool isReLogin;

    /// <summary>
    /// Created once in InitSDKInsBase and kept for the life of this component.
    /// </summary>
    public SDKPackage userInfo = null;

    public string orderNum;
    public string money;

    private string TalkingDataAppId = "YOUR_TALKINGDATA_APP_ID";

    public event ShareImageOKCallBack shareImageOKCallBack;

    public event SDKGameInitCallBack sdkGameInitCallBack;
    // Use this for initialization
    void Start()
    {
        // Assigned before any initialization so the instance is reachable through ins from this
        // point on.
        ins = this;
        // Runs on every runtime, including the editor, so NetBase is always initialized with the
        // platform type.
        InitSDKEnumAndNetBase();

        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // InitSDKEnumAndNetBase sets FBANDROID2 just before this check, so on mobile this
            // branch runs.
            if (platformType != SDKPlatformType.PURE)
            {
                InitSDKInsBase(platformType);
                // Must follow InitSDKInsBase, and GameHeart.ins must already exist when Start
                // runs.
                InitCallBack();

                StatisticsManager.Ins.Init();


            }
        }
    }

    private void InitSDKEnumAndNetBase()
    {
        
        // Overwrites any value set on the component in the inspector.
        platformType = SDKPlatformType.FBANDROID2;

        NetBase.Init(platformType);
    }

    private void InitCallBack()
    {
        GameHeart.ins.payNotifyCallBack += PayNotifyCallBack;
    }

    // Update is called once per frame
    void Update()
    {
        // In Unity the Android back button reports as Escape; the cast matches the component added
        // for FBANDROID and FBANDROID2.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            ((FBANDROIDManager)(ins.platformBaseIns)).QuitGame();
        }
    }


    /// <summary>
    /// Only the exact strings "true" and "false" raise the event; any other text is only logged.
    /// </summary>
    public void ShareCallback(string info)
    {
        if (info == "true")
        {
            shareImageOKCallBack(true);
        }
        else if (info == "false")
        {
            shareImageOKCallBack(false);
        }
        Debug.Log("share" + info);
    }

    public void GetIOSGUID()
    {

        // Passes this object's name so the native reply can reach GenerateIosGuidCallBack.
        GenerateIOSGUID.GenerateIOSGuid(gameObject.name);
    }

    /// <summary>
    /// Reads CHANNELID and calls into platformBaseIns, so it must run after InitSDKInsBase has
    /// created that instance.
    /// </summary>
    public void Init()
    {
        TalkingDataStart();
        platformBaseIns.Init(gameObject.name);
        Debug.Log("sdkmanager init");
    }


    public void TalkingDataStart()
    {
        // Opens the analytics session tagged with the platform instance's channel id.
        TalkingDataPlugin.SessionStarted(TalkingDataAppId, platformBaseIns.CHANNELID);
    }

    public void TalkingDataStop()
    {
        TalkingDataPlugin.SessionStopped();
    }

    public void TalkingDataTracePlayerLevel()
    {
        // Reports the player's level together with the current server index.
        TalkingDataPlugin.TracePlayerInfo(GamePlayer.Instance.data.playerLevel, NetBase.GetServerIndex());
    }


    public void TalkingDataTraceLogin()
    {
        TalkingDataPlugin.TraceLogin("Login");

        // The login event is sent to AppsFlyer only outside the Windows and macOS editors.
        if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
        {
            AppsFlyer.trackEvent("Login", string.Empty);
        }
    }

    public void TalkingDataTraceRequestPay(OrderInfo info)
    {
        TalkingDataPlugin.TracePayRequest(info);
    }


    public void TalkingDataTracePaySuccess(string orderNum)
    {
        TalkingDataPlugin.TracePaySuccess(orderNum);
    }

    /// <summary>
    /// 显示登陆界面
    /// </summary>
    public void ShowLoginView()
    {
        platformBaseIns.Login();
    }
    public void LogOut()
    {

        // Ends the analytics session before asking the platform to log out; OnDestroy ends it as
        // well.
        TalkingDataStop();

        platformBaseIns.Logout();
    }

    public void ShowUserCenter()
    {
        platformBaseIns.ShowUserCenter();
    }

    public void SDKCallBack(string response)
    {
        // The response is JSON describing one SDK message; it is parsed here and handed on to the
        // platform instance.
        SDKPackage package = JsonUtil.DeserializeObject<SDKPackage>(response);
        platformBaseIns.CallBack(package);
    }


    /// <summary>
    /// 初始化sdk实例
    /// </summary>
    /// <param name="type"></param>
    private void InitSDKInsBase(SDKPlatformType type)
    {
        // Adds the manager component for the given type to this same GameObject; the FBIOS,
        // FBANDROID and FBANDROID2 cases also add AFandTJManager, and any type without a case
        // leaves the field null.
        if (platformBaseIns == null)
        {
            switch (type)
            {
                case SDKPlatformType.PP:
                    platformBaseIns = gameObject.AddComponent<PPManager>();
                    break;
                case SDKPlatformType.ITOOLS:
                    platformBaseIns = gameObject.AddComponent<IToolsManager>();
                    break;
                case SDKPlatformType.TBT:
                    platformBaseIns = gameObject.AddComponent<TBTManager>();
                    break;
                case SDKPlatformType.MUZHIWAN:
                    platformBaseIns = gameObject.AddComponent<MuZhiWanManager>();
                    break;
                case SDKPlatformType.BAIDU91:
                    platformBaseIns = gameObject.AddComponent<BAIDU91Manager>();
                    break;
                case SDKPlatformType.KY:
                    platformBaseIns = gameObject.AddComponent<KYManager>();
                    break;
                case SDKPlatformType.QIHU360:
                    platformBaseIns = gameObject.AddComponent<QIHU360Manager>();
                    break;
                case SDKPlatformType.BAIDUDK:
                    platformBaseIns = gameObject.AddComponent<DuoKuManager>();
                    break;
                case SDKPlatformType.MI:
                    platformBaseIns = gameObject.AddComponent<XiaoMiManager>();
                    break;
                case SDKPlatformType.UC:
                    platformBaseIns = gameObject.AddComponent<UCManager>();
                    break;
                case SDKPlatformType.WDJ:
                    platformBaseIns = gameObject.AddComponent<WanDouJiaManager>();
                    break;
                case SDKPlatformType.OPPO:
                    platformBaseIns = gameObject.AddComponent<OPPOManager>();
                    break;
                case SDKPlatformType.GAME4399:
                    platformBaseIns = gameObject.AddComponent<Game4399Manager>();
                    break;
                case SDKPlatformType.LJ:
                    platformBaseIns = gameObject.AddComponent<LJSDK>();
                    break;
                case SDKPlatformType.AS:
                      platformBaseIns = gameObject.AddComponent<ASManager>();
                    break;
                case SDKPlatformType.XY:
                    platformBaseIns = gameObject.AddComponent<XYManager>();
                    break;
                case SDKPlatformType.XX:
                    platformBaseIns = gameObject.AddComponent<XXManager>();
                    break;
                case SDKPlatformType.PGY:
                    platformBaseIns = gameObject.AddComponent<PGYManager>();
                    break;
                case SDKPlatformType.SKY:
                    platformBaseIns = gameObject.AddComponent<SKYManager>();
                    break;
                case SDKPlatformType.FBIOS:
                    platformBaseIns = gameObject.AddComponent<FBIOSManager>();
                    gameObject.AddComponent<AFandTJManager>();
                    break;
                case SDKPlatformType.FBANDROID:
                case SDKPlatformType.FBANDROID2:
                       platformBaseIns = gameObject.AddComponent<FBANDROIDManager>();
                     gameObject.AddComponent<AFandTJManager>();
                    break;

                default:
                    break;
            }
        }

        // userInfo is built once, so later calls keep the first platform type and app id.
        if (userInfo == null)
        {
            userInfo = new SDKPackage();
            // Stores the enum's numeric value as decimal text rather than its name.
            userInfo.platformType = ((int)platformType).ToString();
            // Copies APPID from the platform instance as it is at this moment.
            userInfo.appId = platformBaseIns.APPID;
        }
    }

    /// <summary>
    /// 判断是否登陆成功
    /// </summary>
    /// <param name="status">status</param>
    /// <returns>true:登陆成功</returns>
    public bool IfLoginSuccess(int status)
    {
        // A status of 0 means success; every other value, negative included, returns false.
        if (status == 0)
        {
            return true;
        }

        return false;
    }

    public void GenerateIosGuidCallBack(string res)
    {
        Debug.Log("get the guid------->:" + res);

        // Forwards the GUID text unchanged to the UI callback layer.
        GameUI_CallBack.Instance.SendIosGuidCallBack(res);

    }

    public void ReplyInitCallBack()
    {
       // No subscriber may be registered, so the event is raised only when one is.
       if (sdkGameInitCallBack != null)
       {
           sdkGameInitCallBack();
       }
    }

    public void PayNotifyCallBack(List<PayNotify> pays)
    {
        // Runs even when the list is null or empty.
        GameHeart.ins.ChangeHeartTime(30f);
        // Becomes true when any item is processed while the stored vipCharge is still 0, that is,
        // on a first payment; only then is the pay card view refreshed.
        bool flag = false;
        if (pays != null && pays.Count > 0)
        {
            foreach (var item in pays)
            {
                // Checked before vipCharge is overwritten below, so the first item sees the old
                // total and later items see the total set by the item before them.
                if (GamePlayer.Instance.data.vipCharge == 0)
                {
                    flag = true;
                }
                // item.vipCharge is treated as the new cumulative total, so the difference is this
                // payment; a stored 100 and an item value of 160 give num 60, which is reported as
                // the amount and added to the charge activity.
                int num = item.vipCharge - GamePlayer.Instance.data.vipCharge;
                Debug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!orderid:"+item.orderId);
                StatisticsManager.Ins.Pay(num.ToString(), item.orderId);
                this.TalkingDataTracePaySuccess(item.orderId);
                ServerActivities.Instance.AddChargeVal(num); 
                //更新宝石数量和vip经验
                ServerPlayer.Instance.UpdatePlayer(item.gem, ServerPlayer.Instance.data.gold);
                // Server and local player data both get the new VIP level and total, so both
                // copies stay in step.
                ServerPlayer.Instance.data.vipLevel = item.vipLevel;
                ServerPlayer.Instance.data.vipCharge = item.vipCharge;

                GamePlayer.Instance.data.vipLevel = item.vipLevel;
                GamePlayer.Instance.data.vipCharge = item.vipCharge;
                // Type 0 is an ordinary charge; the first-pay award state moves to NOGETAWARD only
                // if no first payment was recorded yet.
                if (item.type == 0)
                {
                    if (ServerVIP.Ins.GetFirstPayState == FirstPayState.NOTPAY)
                    {
                        GameUI_Ctrl_PlayerInfo.Ins.SetFirstPayState(FirstPayState.NOGETAWARD);
                        ServerVIP.Ins.SetFirstPay();
                    }
                }
                //周卡
                else if (item.type == 1)
                {
                    // Extends the first weekly card found by 7 days (heaptime 3 becomes 10), or
                    // adds a new card with 7 if there is none.
                    bool flag1 = false;
                    foreach (var card in ServerMall.Instance.payCard.payCardList)
                    {
                        if (card != null && card.type == 1)
                        {
                            flag1 = true;
                            card.heaptime += 7;
                            break;
                        }
                    }
                    if (!flag1)
                    {
                        PayCardCtrl newCard = new PayCardCtrl();
                        newCard.type = 1;
                        newCard.heaptime = 7;
                        ServerMall.Instance.payCard.payCardList.Add(newCard);
                    }

                    // A weekly purchase becomes the active card type only when no card type is in
                    // use.
                    if (ServerMall.Instance.payCard.usingType == 0)
                    {

                        ServerMall.Instance.payCard.usingType = 1;
                    }
                }
                //月卡
                else if (item.type == 2)
                {
                    // Same as the weekly branch, but for cards of type 2 with 30 days.
                    bool flag1 = false;
                    foreach (var card in ServerMall.Instance.payCard.payCardList)
                    {
                        if (card != null && card.type == 2)
                        {
                            flag1 = true;
                            card.heaptime += 30;
                            break;
                        }
                    }
                    if (!flag1)
                    {
                        PayCardCtrl newCard = new PayCardCtrl();
                        newCard.type = 2;
                        newCard.heaptime = 30;
                        ServerMall.Instance.payCard.payCardList.Add(newCard);
                    }

                    // A monthly purchase becomes the active card type only when no card type is in
                    // use.
                    if (ServerMall.Instance.payCard.usingType == 0)
                    {

                        ServerMall.Instance.payCard.usingType = 2;
                    }
                }
            }

        }
       
        ///更新充值页面
        if (GameUI_GameCharge.Ins != null && GameUI_GameCharge.Ins.chargeCtrl !=null)
        {
            // The charge list is rebuilt whenever the charge screen exists, even if no payment was
            // applied.
            GameUI_GameCharge.Ins.chargeCtrl.Init();
        }
        // The pay card view is rebuilt only after a first payment and while that view is enabled.
        if (flag && GameUI_PayCard.Ins != null && GameUI_PayCard.Ins.enabled)
        {
            GameUI_PayCard.Ins.Init();
        }

        // The first-pay view reloads its data whenever it exists and is enabled.
        if (GameUI_FirstPay.Ins != null && GameUI_FirstPay.Ins.enabled)
        {
            GameUI_FirstPay.Ins.InitData();
        }
    }

    /// <summary>
    /// Ends the analytics session when this object is destroyed.
    /// </summary>
    void OnDestroy()
    {
        TalkingDataStop();
       
    }
}

/// <summary>
/// Base for each platform manager; every hook is an empty virtual that the matching subclass
/// overrides.
/// </summary>
public class SDKPlatformBase : MonoBehaviour
{

    #region 公共参数
    /// <summary>
    /// APPID is copied into SDKManager.userInfo, and CHANNELID tags the analytics session.
    /// </summary>
    public string APPID;

    public string CHANNELID;
    #endregion
    /// <summary>
    /// Static, so one cached activity is shared by every platform instance.
    /// </summary>
    static private AndroidJavaObject activityJo;
    /// <summary>
    /// 获取软件上下文
    /// </summary>
    static public AndroidJavaObject AppContext
    {
        get
        {
            // Looked up through UnityPlayer.currentActivity on first use only, so the first access
            // must happen on Android.
            if (activityJo == null)
            {
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                activityJo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            }

            return activityJo;
        }
    }
    public virtual void CallBack(SDKPackage package)
    {
        // msgType must be integer text naming an SDKMsgType; a non-numeric value throws from
        // int.Parse, and an unlisted number falls to default and is ignored.
        switch ((SDKMsgType)(int.Parse(package.msgType)))
        {
            case SDKMsgType.INIT:
                InitCallBack(package);
                break;
            case SDKMsgType.LOGIN:
                LoginCallBack(package);
                break;
            case SDKMsgType.LOGOUT:
                LogoutCallBack( package);
                break;
            case SDKMsgType.PAY:
                ChargeCallBack(package);
                break;
            case SDKMsgType.USERCENTER:
                UserCenterCallBack(package);
                break;
            case SDKMsgType.CLOSEWEBVIEW:
                CloseWebViewCallBack(package);
                break;
            case SDKMsgType.CLOSEPAGEVIEW:
                ClosePageViewCallBack(package);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// sdk初始化 每个平台重写
    /// </summary>
    /// <param name="receiveObjName"></param>
    public virtual void Init(string receiveObjName)
    {

    }
    /// <summary>
    /// 登陆
    /// </summary>
    public virtual void Login()
    { }
    /// <summary>
    /// 显示用户中心
    /// </summary>
    public virtual void ShowUserCenter()
    { }
    /// <summary>
    /// 注销
    /// </summary>
    public virtual void Logout()
    { }
    /// <summary>
    /// 充值
    /// </summary>
    public virtual void Pay(OrderInfo info)
    { }

    /// <summary>
    /// 初始化回调
    /// </summary>
    /// <param name="package"></param>
    public virtual void InitCallBack(SDKPackage package)
    { }

    /// <summary>
    /// 登录回调
    /// </summary>
    public virtual void LoginCallBack(SDKPackage package)
    {
    }
    /// <summary>
    /// 支付回调
    /// </summary>
    /// <param name="package"></param>
    public virtual void ChargeCallBack(SDKPackage package)
    {

    }

    public virtual void ClosePageViewCallBack(SDKPackage package)
    {

    }

    public virtual void CloseWebViewCallBack(SDKPackage package)
    {

    }

    /// <summary>
    /// 登出回调
    /// </summary>
    public virtual void LogoutCallBack(SDKPackage package)
    {

    }
    /// <summary>
    /// 用户中心回调
    /// </summary>
    /// <param name="package"></param>
    public virtual void UserCenterCallBack(SDKPackage package)
    {
    }


    /// <summary>
    /// Empty by default; a platform without sharing support does nothing here.
    /// </summary>
    public  virtual void Share(string Title, string Content, byte[] images)
    {

    }

    /// <summary>
    /// Empty by default; SDKManager.Update calls it when the Android back button is pressed.
    /// </summary>
    public virtual void QuitGame()
    {
        ;
    }
}
