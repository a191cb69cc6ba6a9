/// <summary>
/// Puts the server's pay-card data into ServerMall.Instance.payCard after GameBase's own handling.
/// </summary>
public class GameMall : GameBase
{
	public static readonly GameMall Instance = new GameMall();

	protected override void InitGameDataHandler(Response res)
	{
		base.InitGameDataHandler(res);
		ServerMall.Instance.payCard = JsonUtil.DeserializeObject<PayCard>(res.value);
	}
}
