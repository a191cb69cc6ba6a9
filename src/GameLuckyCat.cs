/// <summary>
/// The lucky cat's blessing: the server draws it; the answer is the blessing's id.
/// </summary>
public class GameLuckyCat : GameBase
{
	public delegate void GameLuckyCatCallBack(string blessId);

	public static readonly GameLuckyCat Instance = new GameLuckyCat();

	public event GameLuckyCatCallBack gameLuckyCatCallBack;

	public void Bless()
	{
		ServerHelper.Instance.SendLogic("luckyCat/bless", null, BlessHandler);
	}

	private void BlessHandler(Response res)
	{
		if (gameLuckyCatCallBack != null)
		{
			gameLuckyCatCallBack(res.value);
		}
	}
}
