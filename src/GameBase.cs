/// <summary>
/// Init registers the instance in InitData.gameList; InitGameData fetches "game/" plus the class
/// name, e.g. "game/GameCards".
/// </summary>
public class GameBase
{
	public string gameData;

	public void Init()
	{
		InitData.Instance.gameList.Add(this);
	}

	public void InitGameData()
	{
		ServerHelper.Instance.SendLogic("game/" + GetType().Name, null, InitGameDataHandler);
	}

	protected virtual void InitGameDataHandler(Response res)
	{
		gameData = res.value;
	}
}
