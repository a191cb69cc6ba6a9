public class GameActivities : GameBase
{
	public static readonly GameActivities Instance = new GameActivities();

	protected override void InitGameDataHandler(Response res)
	{
		base.InitGameDataHandler(res);
		ServerActivities.Instance.chargeVal = JsonUtil.DeserializeObject<ServerActivities>(res.value).chargeVal;
	}
}
