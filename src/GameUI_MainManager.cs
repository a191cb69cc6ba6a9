using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The City scene's lobby: the player info, one button per screen and the red dots. A lobby button
/// (GameUI_Ctrl_ButtonUIType) sends OpenUI; the child of uiRoot named after its type opens the
/// screen: a launcher (GameUIConbase) builds the screen's view, a screen in the view toggles.
/// </summary>
public class GameUI_MainManager : MonoBehaviour
{
	public delegate void RemindCheckCallBack(RemindType type, RemindCtrlType ctrlType);

	public static GameUI_MainManager uiManager;

	/// <summary>Each red dot and whether it shows; a remind check clears a type's entries and asks them again.</summary>
	public static Dictionary<GameUI_Ctrl_Remind, bool> remindFunc = new Dictionary<GameUI_Ctrl_Remind, bool>();

	public GameObject lobby;
	public GameObject mainMenu;
	public Camera uiCamera;
	public Transform uiRoot;
	public GameObject getItemObj;
	public UILabel getItemLabel;

	public GameUIType nowType;
	public bool beLock;
	public bool uiAppear;

	public event RemindCheckCallBack activityRemindCheckCallBack;
	public event RemindCheckCallBack teamRemindCheckCallBack;
	public event RemindCheckCallBack awardRemindCheckCallBack;
	public event RemindCheckCallBack fuBenRemindCheckCallBack;
	public event RemindCheckCallBack otherRemindCheckCallBack;
	public event RemindCheckCallBack mallRemindCheckCallBack;
	public event RemindCheckCallBack petEducateRemindCheckCallBack;

	void Awake()
	{
		uiManager = this;
		remindFunc.Clear();
		GameUI_CallBack.Instance.gameUIAppearCallBack += MainMenuAppear;
		GameSign.Instance.gameSignOverOKCallBack += SignRemindCheck;
	}

	void Start()
	{
		LobbySceneObserver.Ins.LobbyAppear();
	}

	void OnDestroy()
	{
		GameUI_CallBack.Instance.gameUIAppearCallBack -= MainMenuAppear;
		GameSign.Instance.gameSignOverOKCallBack -= SignRemindCheck;
	}

	void LateUpdate()
	{
		foreach (KeyValuePair<GameUI_Ctrl_Remind, bool> pair in remindFunc)
		{
			pair.Key.remind.SetActive(pair.Value);
		}
	}

	public void AppearLobby()
	{
		lobby.SetActive(true);
	}

	public void HideAllLobby()
	{
		lobby.SetActive(false);
	}

	/// <summary>
	/// Enters the PVE battle of a field (its id is the battle's id, an underscore and the field's
	/// number) and loads its scene once the server has answered.
	/// </summary>
	public void GoToDropBattle(string fieldId)
	{
		GameBattles.Instance.gameEnterBattleCallBack += HandleDropBattleEnter;
		GameBattles.Instance.EnterBattle(fieldId.Split('_')[0], fieldId);
	}

	private void HandleDropBattleEnter(string fieldId, int battleType)
	{
		GameBattles.Instance.gameEnterBattleCallBack -= HandleDropBattleEnter;
		PELTERIA_SceneManager.Ins.BeginLoadFightScene(SceneManager.SCENE.Pve, FightType.PVE);
	}

	public void MainMenuHide()
	{
		mainMenu.SetActive(false);
	}

	public void MainMenuAppear()
	{
		mainMenu.SetActive(true);
	}

	/// <summary>A lobby button's click: opens the screen of the button's type.</summary>
	public void OpenUI(GameObject btn)
	{
		GameUIType type = btn.GetComponent<GameUI_Ctrl_ButtonUIType>().uiType;
		Transform ui = uiRoot.Find(type.ToString());
		nowType = type;
		uiAppear = true;
		GameUIConbase con = ui.GetComponent<GameUIConbase>();
		if (con != null)
		{
			con.InstanceUIObj();
		}
		else
		{
			ui.GetComponent<GameUI>().OpenUI(type);
		}
	}

	/// <summary>The reward pop-up: one line per reward.</summary>
	public void OpenGetItem(List<GetItemCtrl> list, Transform parent)
	{
		string text = "";
		foreach (GetItemCtrl item in list)
		{
			text += item.id + " X" + item.count + "\n";
		}
		getItemLabel.text = text.TrimEnd('\n');
		getItemObj.SetActive(true);
	}

	public void CloseGetItem()
	{
		getItemObj.SetActive(false);
	}

	public static bool GetRemindState(RemindType type, RemindCtrlType ctrlType)
	{
		switch (ctrlType)
		{
			case RemindCtrlType.Sign:
				return !GameSign.Instance.sign;
			case RemindCtrlType.LevelUp:
				return GameLevelUp.Instance.datas.Exists(d => !d.haveGot && d.level <= GamePlayer.Instance.data.playerLevel);
		}
		return false;
	}

	/// <summary>Clears the red dots of a type and asks them for their state again.</summary>
	public void RemindCheck(RemindType type, RemindCtrlType ctrlType)
	{
		foreach (GameUI_Ctrl_Remind remind in new List<GameUI_Ctrl_Remind>(remindFunc.Keys))
		{
			if (remind.type == type)
			{
				remindFunc.Remove(remind);
			}
		}
		RemindCheckCallBack callBack = null;
		switch (type)
		{
			case RemindType.Activity: callBack = activityRemindCheckCallBack; break;
			case RemindType.Team: callBack = teamRemindCheckCallBack; break;
			case RemindType.Award: callBack = awardRemindCheckCallBack; break;
			case RemindType.FuBen: callBack = fuBenRemindCheckCallBack; break;
			case RemindType.Other: callBack = otherRemindCheckCallBack; break;
			case RemindType.Mall: callBack = mallRemindCheckCallBack; break;
			case RemindType.PetEducate: callBack = petEducateRemindCheckCallBack; break;
		}
		if (callBack != null)
		{
			callBack(type, ctrlType);
		}
	}

	private void SignRemindCheck(List<GetItemCtrl> list)
	{
		RemindCheck(RemindType.Activity, RemindCtrlType.Sign);
	}
}
