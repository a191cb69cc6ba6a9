/*
 * The title screen: on start it builds one row per server in NetBase.serverList from a template
 * row and asks InitData for a session id. Picking a row stores that server as the chosen one. The
 * login button hides itself, then opens the SDK login view on Android and iOS, or goes straight to
 * the config check on any other platform.
 */
using UnityEngine;

public class GameUI_Title : MonoBehaviour
{
	public static GameUI_Title Ins;

	public GameObject login;

	public GameObject main;

	public GameObject loginBtObj;

	public GameObject serverItem;

	private void Awake()
	{
		Ins = this;
	}

	private void Start()
	{
		InitServerList();
		InitData.Instance.GetSessionId();
	}

	/// <summary>
	/// One row a server of the list start-up fetched, beside the row template.
	/// </summary>
	private void InitServerList()
	{
		for (int i = 0; i < NetBase.serverList.Count; i++)
		{
			GameObject obj = (GameObject)Instantiate(serverItem);
			obj.transform.parent = serverItem.transform.parent;
			obj.name = "server" + i;
			obj.SetActive(true);
			GameUI_Ctrl_ServerCtrl ctrl = obj.GetComponent<GameUI_Ctrl_ServerCtrl>();
			ctrl.server = NetBase.serverList[i];
			ctrl.Init();
		}
	}

	public void SelectServer(GameObject obj)
	{
		// The row's server id is saved, and NetBase then rereads the urls and the serverId header
		// for it.
		NetBase.SetServerIndex(obj.GetComponent<GameUI_Ctrl_ServerCtrl>().server.serverId);
	}

	public void GameLogin()
	{
		loginBtObj.SetActive(false);
		switch (Application.platform)
		{
		case RuntimePlatform.Android:
		case RuntimePlatform.IPhonePlayer:
			SDKManager.ins.ShowLoginView();
			break;
		default:
			InitData.Instance.CheckConfigInfo();
			break;
		}
	}
}
