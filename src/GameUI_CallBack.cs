/// <summary>
/// A singleton made on first Instance access that relays three events: an iOS guid, the end of
/// opening the fight scene, and a screen's reappearance. Screens add handlers; other code calls the
/// matching method, which raises the event only when a handler is attached, so calling it with none
/// does nothing.
/// </summary>
public class GameUI_CallBack
{
	public delegate void GetIosGuidCallBack(string guid);

	public delegate void OpenFightSceneOverCallBack();

	public delegate void GameUIAppearCallBack();

	private static GameUI_CallBack instance;

	public event GetIosGuidCallBack getIosGuidCallBack;

	public event OpenFightSceneOverCallBack openFightSceneOverCallBack;

	public event GameUIAppearCallBack gameUIAppearCallBack;

	public static GameUI_CallBack Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameUI_CallBack();
			}
			return instance;
		}
	}

	public void SendIosGuidCallBack(string guid)
	{
		if (getIosGuidCallBack != null)
		{
			getIosGuidCallBack(guid);
		}
	}

	public void SendOpenFightSceneOverCallBack()
	{
		if (openFightSceneOverCallBack != null)
		{
			openFightSceneOverCallBack();
		}
	}

	/// <summary>A screen has closed: the lobby shows its menu again.</summary>
	public void GameUIAppear()
	{
		if (gameUIAppearCallBack != null)
		{
			gameUIAppearCallBack();
		}
	}
}
