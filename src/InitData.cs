/*
 * Runs the client's startup sequence from device id through to entering the game. AllStartInitNew
 * needs Init and a set deviceId; it downloads a per-platform version config, then forces an
 * update, offers one, or goes on (after SDK init on phones) to fetch the server list and load the
 * Title scene. CheckConfigInfo compares the server's config MD5 with the one in PlayerPrefs to
 * choose how the data bundle is fetched, and AssetManager's finish callback starts loading client
 * config tables. Two loaders walk the shared clientDataList and gameList: Update steps them per
 * frame through initState, and the coroutines step them one per frame with a progress bar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class InitData : MonoBehaviour
{
	public delegate void ConfigOKCallBack();
	public delegate void GameStartCallBack();
	public event ConfigOKCallBack configOKCallBack;
	/// <summary>
	/// Invoked with no arguments at the end of InitGameDataOver; it is null-checked first, so
	/// having no subscribers is fine.
	/// </summary>
	public event GameStartCallBack gameStartCallBack;
	public bool DEBUG = true;
	public bool isPlaying;
	public bool firstLogin = true;
	public string nowMD5;
	/// <summary>
	/// PlayerPrefs key for the MD5 of the last successfully downloaded config bundle;
	/// CheckConfigInfoHandler compares it with nowMD5.
	/// </summary>
	public string configMd5Key = "configMd5KeyV111";
	public string configVetKey = "configVetKeyV111";
	public bool newConfig;
	private Dictionary<string, VersionUpdateConfigCtrl> versionUpdateConfigDic;
	public AccountState accountState = AccountState.DEVICE_ALREADY_BIND;
	public string deviceId = string.Empty;
	/// <summary>
	/// Split on dots and compared field by field against the server's lowVersion and newVersion in
	/// CheckUpdateStateNew.
	/// </summary>
	private string localGameVersion = "2.0.2";
	private string serverGameVersionLow = string.Empty;
	private string serverGameVersionHigh = string.Empty;
	public int configVersion;
	public List<ClientDataBase> clientDataList;
	public List<GameBase> gameList;
	public AssetBundle bundle;
	public int loadIndex;
	/// <summary>
	/// Starts at 1 (locked) and stays so unless DownLoadServerLock reads a second field from the
	/// lock file; iconLocked below works the same with the third field.
	/// </summary>
	private int modelLocked = 1;
	private int iconLocked = 1;
	public UILabel stat;
	/// <summary>
	/// How many InitClientData steps Update runs per frame while initState is InitClient.
	/// </summary>
	private int InitClientDataCount = 1;
	/// <summary>
	/// Static and never reset here; incremented once per client config step by both Update and
	/// IEInitClientData.
	/// </summary>
	public static int loadBarIndex;
	/// <summary>
	/// Nonzero means locked; set from the first underscore-separated field of the server lock file.
	/// </summary>
	public int locked;
	private static InitData instance;
	public GameInitState initState;
	private Dictionary<string, string> md5s;
	public Dictionary<string, string> configData;
	public static InitData Instance => instance;
	public bool KeyLock
	{
		get
		{
			if (locked != 0)
			{
				return true;
			}
			return false;
		}
	}

	public bool ModelKeyLock
	{
		get
		{
			if (modelLocked != 0)
			{
				return true;
			}
			return false;
		}
	}

	public bool IconKeyLock
	{
		get
		{
			if (iconLocked != 0)
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Registers this component as the shared Instance; Instance stays null until an InitData has
	/// awoken, and a later one replaces it.
	/// </summary>
	private void Awake()
	{
		instance = this;
		// -1 is SleepTimeout.NeverSleep, keeping the screen on during loading.
		Screen.sleepTimeout = -1;
	}

	/// <summary>
	/// Must run before any loader touches the lists. Each call adds another subscription to the
	/// four events, so handlers would then run once per call.
	/// </summary>
	public void Init()
	{
		configData = new Dictionary<string, string>();
		clientDataList = new List<ClientDataBase>();
		gameList = new List<GameBase>();
		// Login completion switches initState to InitGame, which hands control to the per-frame
		// game loader in Update.
		LoginCtrl.loginOKCallback += LoginOverCallback;
		Application.targetFrameRate = 50;
		UpdateGameManager.Ins.updateGameOkCallBack += HandleupdateGameOkCallBack;
		UpdateGameManager.Ins.confirmUpdateOkCallBack += HandleconfirmUpdateOkCallBack;
		UpdateGameManager.Ins.cancelUpdateOkCallBack += HandlecancelUpdateOkCallBack;
		AssetManager.Ins.assetBundleDownLoadFinishCallBack += AssetBundleDownLoadFinishCallBack;
	}

	private void LoginOverCallback()
	{
		initState = GameInitState.InitGame;
	}

	private void InitClient()
	{
		ClientBattleData.Instance.Init();
		ClientCardData.Instance.Init();
		ClientMonsterData.Instance.Init();
		ClientSkillData.Instance.Init();
		ClientCardExp.Instance.Init();
		ClientPromptData.Instance.Init();
		ClientEquipment.Instance.Init();
		ClientLuckData.Instance.Init();
		ClientBaseConfig.Instance.Init();
		ClientDialogData.Instance.Init();
		ClientDramaData.Instance.Init();
		ClientQuestData.Instance.Init();
		ClientDropData.Instance.Init();
		ClientStoneData.Instance.Init();
		ClientItemData.Instance.Init();
		ClientSign.Instance.Init();
		ClientLevelUpData.Instance.Init();
		ClientRankScore.Instance.Init();
		ClientLanguageData.Instance.Init();
		ClientCopter.Instance.Init();
		ClientAlmanacData.Instance.Init();
		ClientLevelData.Instance.Init();
		ClientMallData.Instance.Init();
		ClientStrengthData.Instance.Init();
		ClientVipData.Instance.Init();
		ClientSkillEffectData.Instance.Init();
		ClientTrpData.Instance.Init();
		ClientEducate.Instance.Init();
		ClientExploreCritData.Instance.Init();
		ClientLuckyCat.Instance.Init();
		ClientRoleNameData.Instance.Init();
		ClientInfectData.Instance.Init();
		ClientPotentialData.Instance.Init();
		ClientEmailData.Instance.Init();
		ClientRestraint.Instance.Init();
		ClientMedalData.Instance.Init();
		ClientEvolution.Instance.Init();
		ClientCardAdvanceData.Instance.Init();
		ClientMysteryShop.Instance.Init();
		ClientSkillReset.Instance.Init();
		ClientSkillSectionData.Ins.Init();
		ClientPetCaptrue.Instance.Init();
		ClientDailySign.Instance.Init();
		ClientOpBuy.Instance.Init();
		ClientTimeRefData.Instance.Init();
		ClientSystemBoardData.Instance.Init();
		ClientSkillLimit.Instance.Init();
		ClientGuildData.Instance.Init();
		ClientGoldBattle.Instance.Init();
	}

	/// <summary>
	/// Loads and removes only the first pending entry per call; once the list is empty it sets
	/// initState to None, ending the InitClient phase.
	/// </summary>
	private void InitClientData()
	{
		if (clientDataList.Count > 0)
		{
			clientDataList[0].LoadConfig();
			clientDataList.RemoveAt(0);
			return;
		}
		initState = GameInitState.None;
	}

	/// <summary>
	/// Hides the player info UI by deactivating its parent object, clears gameList, then
	/// initializes each game module. IEInitGameData reactivates that parent when it ends.
	/// </summary>
	private void InitGame()
	{
		if (GameUI_Ctrl_PlayerInfo.Ins != null)
		{
			GameUI_Ctrl_PlayerInfo.Ins.gameObject.transform.parent.gameObject.SetActive(false);
		}
		Instance.gameList.Clear();
		GamePlayer.Instance.Init();
		GameCards.Instance.Init();
		GameStone.Instance.Init();
		GameEquipment.Instance.Init();
		GameSkill.Instance.Init();
		GameItemData.Instance.Init();
		GameTeam.Instance.Init();
		GameRank.Instance.Init();
		GameBattles.Instance.Init();
		GameQuestData.Instance.Init();
		GameLevelUp.Instance.Init();
		GameGacha.Instance.Init();
		GameSign.Instance.Init();
		GameMall.Instance.Init();
		GameEducate.Instance.Init();
		GameEat.Instance.Init();
		GameFriends.Instance.Init();
		GameEight.Instance.Init();
		GameLuckyCat.Instance.Init();
		GameInfect.Instance.Init();
		GameActivities.Instance.Init();
		GameEmail.Instance.Init();
		GameCopter.Instance.Init();
		GameAlmanac.Instance.Init();
		GameVIP.Ins.Init();
		GameMedal.Instance.Init();
		GameRefTime.Ins.Init();
	}

	/// <summary>
	/// One entry per call from the front of gameList. When the list is empty it finishes login.
	/// Update calls this twice a frame, so the second call after emptying still redoes the
	/// heartbeat and notification steps, but the initState guard lets threads start and the scene
	/// change happen just once.
	/// </summary>
	private void InitGameData()
	{
		Debug.Log(gameList.Count);
		if (gameList.Count > 0)
		{
			gameList[0].InitGameData();
			gameList.RemoveAt(0);
			return;
		}
		firstLogin = false;
		if (!GameHeart.ins.beginHeart)
		{
			GameHeart.ins.Heart();
		}
		GameCardLocalNotification.Ins.isLogIn = true;
		if (initState == GameInitState.None)
		{
			return;
		}
		initState = GameInitState.None;
		GameThread.Instance.CreateAConstantThread();
		MainThread.Init();
		if (GameUI_Ctrl_PlayerInfo.Ins != null)
		{
			// A player whose guidance id is "T1001", or who holds quest "Rw10000", is sent into
			// battle "Ba10000"; everyone else goes to the city scene.
			if (PELTERIA_Helper.GetNoobGuidanceId(GamePlayer.Instance.data.playerName).Equals("T1001") || ServerQuest.Instance.current_quest.ContainsKey("Rw10000"))
			{
				// Subscribed before EnterBattle so the reply is caught; the handler unsubscribes
				// itself so it fires once.
				GameBattles.Instance.gameEnterBattleCallBack += HandlegameEnterBattleCallBack;
				GameBattles.Instance.EnterBattle("Ba10000", "Ba10000_1");
			}
			else
			{
				PELTERIA_SceneManager.Ins.BeginLoadResetCity();
			}
		}
	}

	private void HandlegameEnterBattleCallBack(string fieldId, int battleType)
	{
		GameBattles.Instance.gameEnterBattleCallBack -= HandlegameEnterBattleCallBack;
		PELTERIA_SceneManager.Ins.BeginLoadFightScene(SceneManager.SCENE.Guide, FightType.None);
	}

	/// <summary>
	/// Only iPhone and Android request an id; on other platforms deviceId stays as it was (empty by
	/// default), which makes AllStartInitNew show its failure dialog. deviceId is set only when the
	/// callback fires, so it must have fired before AllStartInitNew.
	/// </summary>
	public void GetGUIDNew()
	{
		switch (Application.platform)
		{
		case RuntimePlatform.IPhonePlayer:
			GameUI_CallBack.Instance.getIosGuidCallBack += GetIOSGUIDCallBack;
			SDKManager.ins.GetIOSGUID();
			break;
		case RuntimePlatform.Android:
			GUIDGenerator.Ins.getGUIDOKCallBack += GetGUIDCallBack;
			GUIDGenerator.Ins.GenerateGUID();
			break;
		}
	}

	private void GetIOSGUIDCallBack(string guid)
	{
		deviceId = guid;
		GameUI_CallBack.Instance.getIosGuidCallBack -= GetIOSGUIDCallBack;
	}

	private void GetGUIDCallBack(string id)
	{
		GUIDGenerator.Ins.getGUIDOKCallBack -= GetGUIDCallBack;
		deviceId = id;
	}

	/// <summary>
	/// Init runs first so the update and asset callbacks are hooked before any download. An empty
	/// deviceId stops the flow with a confirm dialog instead of checking for updates.
	/// </summary>
	public void AllStartInitNew()
	{
		Init();
		if (Instance.deviceId.Equals(string.Empty))
		{
			GameUI_Con_Other_Confirm.Ins.SetConfirm(GameConfirmType.CENTER, "设备id获取失败");
			GameUI_Con_Other_Confirm.Ins.InstanceUIObj();
		}
		else
		{
			CheckUpdate();
		}
	}

	private void CheckUpdate()
	{
		GetVersionUpdateConfig();
	}

	private void GetVersionUpdateConfig()
	{
		StartCoroutine("DownLoadVersionUpdateConfig");
	}

	private IEnumerator DownLoadVersionUpdateConfig()
	{
		// Joins the base URL and path with exactly one slash whether or not FirstUrl ends in "/".
		using (WWW w = new WWW((!NetBase.FirstUrl.EndsWith("/")) ? (NetBase.FirstUrl + "/webservice/gameVersionConfig.txt") : (NetBase.FirstUrl + "webservice/gameVersionConfig.txt")))
		{
			yield return w;
			if (w.error != null)
			{
				Debug.Log(w.error);
				GameUI_Con_Other_Confirm.Ins.SetConfirm(GameConfirmType.CENTER, "网络连接失败");
				GameUI_Con_Other_Confirm.Ins.InstanceUIObj();
			}
			else
			{
				UTF8Encoding utf8 = new UTF8Encoding();
				string config = utf8.GetString(w.bytes);
				Debug.Log(config);
				// The config maps platform type names to entries; later lookups use
				// SDKManager.ins.platformType.ToString() as the key.
				versionUpdateConfigDic = JsonUtil.DeserializeObject<Dictionary<string, VersionUpdateConfigCtrl>>(config);
				DownloadVersionUpdateConfigOver();
			}
			yield return new WaitForSeconds(1f);
		}
		yield return new WaitForSeconds(1f);
	}

	/// <summary>
	/// The dictionary indexer throws KeyNotFoundException if the config has no entry for the
	/// current platform.
	/// </summary>
	private void DownloadVersionUpdateConfigOver()
	{
		GameUpdateState gameUpdateState = CheckUpdateStateNew();
		Debug.Log(gameUpdateState);
		VersionUpdateConfigCtrl versionUpdateConfigCtrl = versionUpdateConfigDic[SDKManager.ins.platformType.ToString()];
		if (gameUpdateState == GameUpdateState.REQUIREUPDATE)
		{
			UpdateGameManager.Ins.RequireUpdate(versionUpdateConfigCtrl.showMsg);
		}
		else if (gameUpdateState == GameUpdateState.CANORNOTUPDATE)
		{
			UpdateGameManager.Ins.CanOrNotUpdate(versionUpdateConfigCtrl.showMsg);
		}
		else
		{
			StartInitGame();
		}
	}

	/// <summary>
	/// Pads all three versions to six integer fields with zeros, then compares field by field.
	/// Example: local 2.0.2, low 2.0.0, new 2.1.0 give lowCompare -1 (0 vs 2 at the third field)
	/// and newCompare 1 (1 vs 0 at the second), so the result is CANORNOTUPDATE. A non-numeric
	/// field makes int.Parse throw FormatException; fields past the sixth are ignored.
	/// </summary>
	private GameUpdateState CheckUpdateStateNew()
	{
		VersionUpdateConfigCtrl versionUpdateConfigCtrl = versionUpdateConfigDic[SDKManager.ins.platformType.ToString()];
		Debug.Log(versionUpdateConfigCtrl.lowVersion);
		Debug.Log(versionUpdateConfigCtrl.newVersion);
		string[] localParts = localGameVersion.Split('.');
		string[] lowParts = versionUpdateConfigCtrl.lowVersion.Split('.');
		string[] newParts = versionUpdateConfigCtrl.newVersion.Split('.');
		List<int> localVersion = new List<int>();
		List<int> lowVersion = new List<int>();
		List<int> newVersion = new List<int>();
		for (int i = 0; i < 6; i++)
		{
			if (i < localParts.Length)
			{
				localVersion.Add(int.Parse(localParts[i]));
			}
			else
			{
				localVersion.Add(0);
			}
			if (i < lowParts.Length)
			{
				lowVersion.Add(int.Parse(lowParts[i]));
			}
			else
			{
				lowVersion.Add(0);
			}
			if (i < newParts.Length)
			{
				newVersion.Add(int.Parse(newParts[i]));
			}
			else
			{
				newVersion.Add(0);
			}
		}
		int lowCompare = 0;
		int newCompare = 0;
		for (int j = 0; j < 6; j++)
		{
			// Once a comparison is nonzero it is kept, so the first differing field decides, as in
			// lexicographic order.
			if (lowCompare == 0)
			{
				lowCompare = lowVersion[j].CompareTo(localVersion[j]);
			}
			if (newCompare == 0)
			{
				newCompare = newVersion[j].CompareTo(localVersion[j]);
			}
		}
		// A newer release makes an update optional; it becomes required only when the minimum
		// version is also above the local one. Otherwise the game starts.
		if (newCompare > 0)
		{
			if (lowCompare > 0)
			{
				return GameUpdateState.REQUIREUPDATE;
			}
			return GameUpdateState.CANORNOTUPDATE;
		}
		return GameUpdateState.NOUPDATE;
	}

	/// <summary>
	/// Each of the three update handlers removes all three subscriptions, so only the first reply
	/// from UpdateGameManager takes effect.
	/// </summary>
	private void HandleupdateGameOkCallBack()
	{
		UpdateGameManager.Ins.gameObject.SetActive(false);
		UpdateGameManager.Ins.updateGameOkCallBack -= HandleupdateGameOkCallBack;
		UpdateGameManager.Ins.confirmUpdateOkCallBack -= HandleconfirmUpdateOkCallBack;
		UpdateGameManager.Ins.cancelUpdateOkCallBack -= HandlecancelUpdateOkCallBack;
		LoadAPK();
	}

	private void HandlecancelUpdateOkCallBack()
	{
		UpdateGameManager.Ins.gameObject.SetActive(false);
		UpdateGameManager.Ins.updateGameOkCallBack -= HandleupdateGameOkCallBack;
		UpdateGameManager.Ins.confirmUpdateOkCallBack -= HandleconfirmUpdateOkCallBack;
		UpdateGameManager.Ins.cancelUpdateOkCallBack -= HandlecancelUpdateOkCallBack;
		StartInitGame();
	}

	private void HandleconfirmUpdateOkCallBack()
	{
		UpdateGameManager.Ins.gameObject.SetActive(false);
		UpdateGameManager.Ins.updateGameOkCallBack -= HandleupdateGameOkCallBack;
		UpdateGameManager.Ins.confirmUpdateOkCallBack -= HandleconfirmUpdateOkCallBack;
		UpdateGameManager.Ins.cancelUpdateOkCallBack -= HandlecancelUpdateOkCallBack;
		LoadAPK();
	}

	/// <summary>
	/// Opens the platform's downUrl from the version config in the system browser or store via
	/// Application.OpenURL.
	/// </summary>
	private void LoadAPK()
	{
		VersionUpdateConfigCtrl versionUpdateConfigCtrl = versionUpdateConfigDic[SDKManager.ins.platformType.ToString()];
		LoadNewAPK(versionUpdateConfigCtrl.downUrl);
	}

	private void LoadNewAPK(string downloadAppAddress)
	{
		Application.OpenURL(downloadAppAddress);
	}

	/// <summary>
	/// Phones initialize the SDK first and reach GetServerList through SDKGameInitCallBack; other
	/// platforms fetch the server list directly.
	/// </summary>
	private void StartInitGame()
	{
		switch (Application.platform)
		{
		case RuntimePlatform.IPhonePlayer:
			InitSDK();
			break;
		case RuntimePlatform.Android:
			InitSDK();
			break;
		default:
			GetServerList();
			break;
		}
	}

	private void InitSDK()
	{
		SDKManager.ins.sdkGameInitCallBack += SDKGameInitCallBack;
		SDKManager.ins.Init();
	}

	/// <summary>
	/// Unsubscribes after use so a later SDK init event does not fetch the server list again.
	/// </summary>
	public void SDKGameInitCallBack()
	{
		Debug.Log("abcd");
		GetServerList();
		SDKManager.ins.sdkGameInitCallBack -= SDKGameInitCallBack;
	}

	public void GetServerList()
	{
		ServerHelper.Instance.GetServerList(GetServerListHandler);
	}

	/// <summary>
	/// Starts the lock-file download, stores the parsed server list in NetBase, then switches to
	/// the Title scene.
	/// </summary>
	private void GetServerListHandler(Response res)
	{
		StartCoroutine("DownLoadServerLock");
		NetBase.serverList = JsonUtil.DeserializeObject<List<ServerList>>(res.value);
		NetBase.InitServerData();
		Application.LoadLevel("Title");
	}

	/// <summary>
	/// Coroutine counterpart of the Update-driven game load: InitGame resets gameList, then
	/// IEInitGameData walks it while the login bar shows progress.
	/// </summary>
	public void StartInitGameData()
	{
		InitGame();
		StartCoroutine(IEInitGameData());
		GameUI_Ctrl_LoginBar.ins.gameObject.SetActive(true);
		GameUI_Ctrl_LoginBar.ins.SetBarState(BarType.InitGameData);
	}

	/// <summary>
	/// Calls InitGameData on one module per frame without removing it, reporting i + 1 of Count to
	/// the bar, then finishes login and restores the player info UI.
	/// </summary>
	private IEnumerator IEInitGameData()
	{
		int i = 0;
		while (i < gameList.Count)
		{
			gameList[i].InitGameData();
			GameUI_Ctrl_LoginBar.ins.SetBarValue(BarType.InitGameData, i + 1, gameList.Count);
			yield return 0;
			i++;
		}
		InitGameDataOver();
		GameUI_Ctrl_LoginBar.ins.gameObject.SetActive(false);
		if (GameUI_Ctrl_PlayerInfo.Ins != null)
		{
			GameUI_Ctrl_PlayerInfo.Ins.gameObject.transform.parent.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Order: analytics, threads, tutorial battle or city scene, heartbeat and notifications, and
	/// finally the gameStartCallBack event.
	/// </summary>
	private void InitGameDataOver()
	{
		firstLogin = false;
		SubmitData();
		ThreadStartAndInit();
		TaskStartAndInit();
		HeartAndNotificationStartAndInit();
		if (gameStartCallBack != null)
		{
			gameStartCallBack();
		}
	}

	/// <summary>
	/// A new user sends register, create-role and login events; a returning user sends only login.
	/// Upgrade is sent in every case.
	/// </summary>
	private void SubmitData()
	{
		switch (SDKManager.ins.userState)
		{
		case UserState.Register:
			StatisticsManager.Ins.Register();
			StatisticsManager.Ins.CreateRole();
			StatisticsManager.Ins.Login();
			break;
		case UserState.Login:
			StatisticsManager.Ins.Login();
			break;
		}
		StatisticsManager.Ins.Upgrade();
	}

	private void ThreadStartAndInit()
	{
		GameThread.Instance.CreateAConstantThread();
		MainThread.Init();
	}

	private void TaskStartAndInit()
	{
		if (GameUI_Ctrl_PlayerInfo.Ins != null)
		{
			if (PELTERIA_Helper.GetNoobGuidanceId(GamePlayer.Instance.data.playerName).Equals("T1001") || ServerQuest.Instance.current_quest.ContainsKey("Rw10000"))
			{
				GameBattles.Instance.gameEnterBattleCallBack += HandlegameEnterBattleCallBack;
				GameBattles.Instance.EnterBattle("Ba10000", "Ba10000_1");
			}
			else
			{
				PELTERIA_SceneManager.Ins.BeginLoadResetCity();
			}
		}
	}

	private void HeartAndNotificationStartAndInit()
	{
		if (!GameHeart.ins.beginHeart)
		{
			GameHeart.ins.Heart();
		}
		GameCardLocalNotification.Ins.isLogIn = true;
	}

	/// <summary>
	/// Drives the per-frame loader: InitClient steps client configs, InitGame runs once and moves
	/// on to InitGameData, and InitGameData processes two modules per frame. None does nothing.
	/// </summary>
	private void Update()
	{
		switch (initState)
		{
		case GameInitState.InitClient:
			for (int j = 0; j < InitClientDataCount; j++)
			{
				InitClientData();
				loadBarIndex++;
			}
			break;
		case GameInitState.InitGame:
			InitGame();
			initState = GameInitState.InitGameData;
			break;
		case GameInitState.InitGameData:
			for (int i = 0; i < 2; i++)
			{
				InitGameData();
			}
			break;
		}
		if (Application.isPlaying)
		{
			isPlaying = true;
		}
		else
		{
			isPlaying = false;
		}
	}

	public void GetSessionId()
	{
		ServerHelper.Instance.GetSessionId(GetSessionIdHandler);
	}

	private void GetSessionIdHandler(Response res)
	{
		GameUI_Title.Ins.GameLogin();
	}

	public void CheckConfigInfo()
	{
		ServerHelper.Instance.CheckConfigInfo(CheckConfigInfoHandler);
	}

	/// <summary>
	/// ".assetbundle" is stripped from the whole response before parsing, so the keys and values
	/// carry bare names. The MD5 is chosen by platform, and the editors reuse the mobile entries. A
	/// matching stored MD5 reuses the cached bundle version, a different one bumps it, and no
	/// stored MD5 starts at version 1.
	/// </summary>
	private void CheckConfigInfoHandler(Response res)
	{
		string configJson = res.value.Replace(".assetbundle", string.Empty);
		Dictionary<string, string> configInfo = JsonUtil.DeserializeObject<Dictionary<string, string>>(configJson);
		SetCDNServer(configInfo["cdnServer"]);
		switch (Application.platform)
		{
		case RuntimePlatform.Android:
			nowMD5 = configInfo["GameDatas_AND"];
			break;
		case RuntimePlatform.WindowsPlayer:
			nowMD5 = configInfo["GameDatas"];
			break;
		case RuntimePlatform.IPhonePlayer:
			nowMD5 = configInfo["GameDatas_IOS"];
			break;
		case RuntimePlatform.WindowsEditor:
			nowMD5 = configInfo["GameDatas_AND"];
			break;
		case RuntimePlatform.OSXEditor:
			nowMD5 = configInfo["GameDatas_IOS"];
			break;
		}
		GameUI_NetingEx.Ins.AppearNetingUI();
		if (PlayerPrefs.HasKey(configMd5Key))
		{
			if (nowMD5.Equals(PlayerPrefs.GetString(configMd5Key)))
			{
				newConfig = true;
				StartCoroutine("DownloadGameConfigData");
			}
			else
			{
				newConfig = true;
				StartCoroutine("DownLoadNewGameConfigData");
			}
		}
		else
		{
			newConfig = true;
			StartCoroutine("FirstNewGameConfig");
		}
	}

	/// <summary>
	/// The lock file holds underscore-separated integers, e.g. "0_1_1" sets locked 0, modelLocked
	/// 1, iconLocked 1. Fewer fields leave the rest unchanged, extra fields are ignored, and a
	/// download error leaves every lock as it was.
	/// </summary>
	private IEnumerator DownLoadServerLock()
	{
		string lockUrl = NetBase.FirstUrl + "/webservice/gameLock.txt";
		Debug.Log(lockUrl);
		using (WWW w_lock = new WWW(lockUrl))
		{
			yield return w_lock;
			if (w_lock.error != null)
			{
				Debug.Log(w_lock.error);
				yield break;
			}
			UTF8Encoding utf8_lock = new UTF8Encoding();
			string lockVal = utf8_lock.GetString(w_lock.bytes);
			Debug.Log(lockVal);
			string[] array = lockVal.Split('_');
			for (int i = 0; i < array.Length; i++)
			{
				switch (i)
				{
				case 0:
					locked = int.Parse(array[i]);
					break;
				case 1:
					modelLocked = int.Parse(array[i]);
					break;
				case 2:
					iconLocked = int.Parse(array[i]);
					break;
				}
			}
			// Assigns the inverse of the model and icon locks to two flags on the shared HxIO
			// singleton.
			HxSingleton<HxIO>.Ins.IsEmergency = !ModelKeyLock;
			HxSingleton<HxIO>.Ins.IsSBDragon = !IconKeyLock;
			yield return new WaitForSeconds(1f);
		}
		yield return new WaitForSeconds(1f);
	}

	/// <summary>
	/// Used when the MD5 is unchanged: it reuses the stored version so LoadFromCacheOrDownload can
	/// serve the cached bundle, and writes 1 if none is stored yet.
	/// </summary>
	private IEnumerator DownloadGameConfigData()
	{
		string BundleURL = string.Empty;
		switch (Application.platform)
		{
		case RuntimePlatform.Android:
			BundleURL = NetBase.CDNUrl + "/GameDatas_AND.assetbundle";
			break;
		case RuntimePlatform.WindowsPlayer:
			BundleURL = NetBase.CDNUrl + "/GameDatas.assetbundle";
			break;
		case RuntimePlatform.IPhonePlayer:
			BundleURL = NetBase.CDNUrl + "/GameDatas_IOS.assetbundle";
			break;
		case RuntimePlatform.WindowsEditor:
			BundleURL = NetBase.CDNUrl + "/GameDatas_AND.assetbundle";
			break;
		case RuntimePlatform.OSXEditor:
			BundleURL = NetBase.CDNUrl + "/GameDatas_IOS.assetbundle";
			break;
		}
		if (PlayerPrefs.HasKey(configVetKey))
		{
			configVersion = PlayerPrefs.GetInt(configVetKey);
		}
		else
		{
			PlayerPrefs.SetInt(configVetKey, 1);
			configVersion = 1;
		}
		using (WWW download = WWW.LoadFromCacheOrDownload(BundleURL, configVersion))
		{
			yield return download;
			if (download.error != null)
			{
				Debug.Log(download.error);
				GameUI_NetingEx.Ins.HideNetingUI();
				GameUI_Con_Other_Confirm.Ins.SetConfirm(GameConfirmType.CENTER, "网络连接失败");
				GameUI_Con_Other_Confirm.Ins.InstanceUIObj();
				yield break;
			}
			bundle = download.assetBundle;
			// The MD5 is saved only after a successful download, so a failed one is retried on the
			// next check.
			PlayerPrefs.SetString(configMd5Key, nowMD5);
			CheckMD5Over();
			yield return new WaitForSeconds(1f);
		}
	}

	/// <summary>
	/// Used when the MD5 changed: the stored version is bumped (e.g. 3 to 4) and saved before
	/// downloading, which forces a cache miss.
	/// </summary>
	private IEnumerator DownLoadNewGameConfigData()
	{
		string BundleURL = string.Empty;
		switch (Application.platform)
		{
		case RuntimePlatform.Android:
			BundleURL = NetBase.CDNUrl + "/GameDatas_AND.assetbundle";
			break;
		case RuntimePlatform.WindowsPlayer:
			BundleURL = NetBase.CDNUrl + "/GameDatas.assetbundle";
			break;
		case RuntimePlatform.IPhonePlayer:
			BundleURL = NetBase.CDNUrl + "/GameDatas_IOS.assetbundle";
			break;
		case RuntimePlatform.WindowsEditor:
			BundleURL = NetBase.CDNUrl + "/GameDatas_AND.assetbundle";
			break;
		case RuntimePlatform.OSXEditor:
			BundleURL = NetBase.CDNUrl + "/GameDatas_IOS.assetbundle";
			break;
		}
		if (PlayerPrefs.HasKey(configVetKey))
		{
			configVersion = PlayerPrefs.GetInt(configVetKey);
			configVersion++;
			PlayerPrefs.SetInt(configVetKey, configVersion);
		}
		else
		{
			PlayerPrefs.SetInt(configVetKey, 1);
			configVersion = 1;
		}
		using (WWW download = WWW.LoadFromCacheOrDownload(BundleURL, configVersion))
		{
			yield return download;
			if (download.error != null)
			{
				Debug.Log(download.error);
				GameUI_NetingEx.Ins.HideNetingUI();
				GameUI_Con_Other_Confirm.Ins.SetConfirm(GameConfirmType.CENTER, "网络连接失败");
				GameUI_Con_Other_Confirm.Ins.InstanceUIObj();
				yield break;
			}
			bundle = download.assetBundle;
			PlayerPrefs.SetString(configMd5Key, nowMD5);
			CheckMD5Over();
			yield return new WaitForSeconds(1f);
		}
	}

	/// <summary>
	/// First run: records version 1 and downloads the bundle at that version.
	/// </summary>
	private IEnumerator FirstNewGameConfig()
	{
		string BundleURL = string.Empty;
		switch (Application.platform)
		{
		case RuntimePlatform.Android:
			BundleURL = NetBase.CDNUrl + "/GameDatas_AND.assetbundle";
			break;
		case RuntimePlatform.WindowsPlayer:
			BundleURL = NetBase.CDNUrl + "/GameDatas.assetbundle";
			break;
		case RuntimePlatform.IPhonePlayer:
			BundleURL = NetBase.CDNUrl + "/GameDatas_IOS.assetbundle";
			break;
		case RuntimePlatform.WindowsEditor:
			BundleURL = NetBase.CDNUrl + "/GameDatas_AND.assetbundle";
			break;
		case RuntimePlatform.OSXEditor:
			BundleURL = NetBase.CDNUrl + "/GameDatas_IOS.assetbundle";
			break;
		}
		PlayerPrefs.SetInt(configVetKey, 1);
		using (WWW download = WWW.LoadFromCacheOrDownload(BundleURL, 1))
		{
			yield return download;
			if (download.error != null)
			{
				Debug.Log(download.error);
				GameUI_NetingEx.Ins.HideNetingUI();
				GameUI_Con_Other_Confirm.Ins.SetConfirm(GameConfirmType.CENTER, "网络连接失败");
				GameUI_Con_Other_Confirm.Ins.InstanceUIObj();
				yield break;
			}
			bundle = download.assetBundle;
			PlayerPrefs.SetString(configMd5Key, nowMD5);
			CheckMD5Over();
			yield return new WaitForSeconds(1f);
		}
	}

	/// <summary>
	/// Builds an asset bundle from bytes already in memory and waits for the request to finish.
	/// </summary>
	private IEnumerator LoadBundle(byte[] decryptedData)
	{
		AssetBundleCreateRequest acr = AssetBundle.CreateFromMemory(decryptedData);
		yield return acr;
		AssetBundle bundle = acr.assetBundle;
	}

	private void SetCDNServer(string address)
	{
		NetBase.CDNUrl = address;
	}

	private void SetChatServer(string address)
	{
		NetBase.ChatUrl = address;
	}

	public void CheckLock()
	{
	}

	/// <summary>
	/// Hands off to AssetManager; its completion arrives through AssetBundleDownLoadFinishCallBack,
	/// which Init subscribed.
	/// </summary>
	private void CheckMD5Over()
	{
		AssetManager.Ins.CheckAssetBundle();
	}

	public void AssetBundleDownLoadFinishCallBack()
	{
		GameUI_NetingEx.Ins.HideNetingUI();
		StartInitClientData();
	}

	/// <summary>
	/// Sets the EnterBackgroundCtrl flag for the duration of the load, fills the client list
	/// through InitClient, shows the loading bar, hides the title's login and main panels, then
	/// starts the per-frame config load.
	/// </summary>
	private void StartInitClientData()
	{
		EnterBackgroundCtrl.Ins.isBegin = true;
		InitClient();
		if (GameUI_Ctrl_LoginBar.ins == null)
		{
			Debug.Log("it is null");
		}
		GameUI_Ctrl_LoginBar.ins.gameObject.SetActive(true);
		GameUI_Ctrl_LoginBar.ins.SetBarState(BarType.InitClientData);
		if (GameUI_Title.Ins != null)
		{
			GameUI_Title.Ins.login.gameObject.SetActive(false);
			GameUI_Title.Ins.main.gameObject.SetActive(false);
		}
		StartCoroutine(IEInitClientData());
	}

	/// <summary>
	/// Loads one config per frame without removing entries, then saves PlayerPrefs so the stored
	/// MD5 and version persist, and asks LoginCtrl to fetch player data or set a nickname.
	/// </summary>
	private IEnumerator IEInitClientData()
	{
		int i = 0;
		while (i < clientDataList.Count)
		{
			clientDataList[i].LoadConfig();
			loadBarIndex++;
			GameUI_Ctrl_LoginBar.ins.SetBarValue(BarType.InitClientData, i + 1, clientDataList.Count);
			yield return 0;
			i++;
		}
		PlayerPrefs.Save();
		LoginCtrl.GetPlayerDataOrSetNickName();
		GameUI_Ctrl_LoginBar.ins.gameObject.SetActive(false);
		EnterBackgroundCtrl.Ins.isBegin = false;
	}

	/// <summary>
	/// Android requests a generated id; desktop players and editors pass the current deviceId
	/// straight to GetGUIDCallBack. Removing a handler that was never added, as that callback does
	/// here, has no effect in C#.
	/// </summary>
	private void CheckDeviceState()
	{
		switch (Application.platform)
		{
		case RuntimePlatform.Android:
			GUIDGenerator.Ins.getGUIDOKCallBack += GetGUIDCallBack;
			GUIDGenerator.Ins.GenerateGUID();
			break;
		case RuntimePlatform.WindowsPlayer:
			GetGUIDCallBack(deviceId);
			break;
		case RuntimePlatform.WindowsEditor:
			GetGUIDCallBack(deviceId);
			break;
		case RuntimePlatform.OSXEditor:
			GetGUIDCallBack(deviceId);
			break;
		}
	}

	/// <summary>
	/// Clears the flag that Update keeps in step with Application.isPlaying.
	/// </summary>
	private void OnDestroy()
	{
		isPlaying = false;
	}
}
