public class GameUI_CallBack
{
	public delegate void GetIosGuidCallBack(string guid);

	public delegate void OpenFightSceneOverCallBack();

	private static GameUI_CallBack instance;

	public event GetIosGuidCallBack getIosGuidCallBack;

	public event OpenFightSceneOverCallBack openFightSceneOverCallBack;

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
}
