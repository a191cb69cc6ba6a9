/// <summary>
/// Takes the defeat screen's request for a screen in the City it goes back to, and opens that screen
/// once the City's lobby is up, as the lobby's button of its type does.
/// </summary>
public class LobbySceneObserver : HxSingleton<LobbySceneObserver>
{
	GameUIType callBackType;

	public void RegisterCallBack()
	{
		callBackType = (GameUIType)GameFailure.Ins.clickIndex;
	}

	/// <summary>The City's lobby is up: the screen asked for, if any, opens once.</summary>
	public void LobbyAppear()
	{
		foreach (GameUI_Ctrl_ButtonUIType btn in GameUI_MainManager.uiManager.lobby.GetComponentsInChildren<GameUI_Ctrl_ButtonUIType>())
		{
			if (btn.uiType == callBackType)
			{
				GameUI_MainManager.uiManager.OpenUI(btn.gameObject);
			}
		}
		callBackType = GameUIType.NONE;
	}
}
