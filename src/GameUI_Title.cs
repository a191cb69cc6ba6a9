using UnityEngine;

public class GameUI_Title : MonoBehaviour
{
	public static GameUI_Title Ins;

	public GameObject login;

	public GameObject main;

	public GameObject loginBtObj;

	private void Awake()
	{
		Ins = this;
	}

	private void Start()
	{
		InitData.Instance.GetSessionId();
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
