/// <summary>
/// After GameBase's own handling, reads the response value as a ServerVIP and copies only its
/// firstPayState into ServerVIP.Ins.
/// </summary>
public class GameVIP : GameBase
{
	public static readonly GameVIP Ins = new GameVIP();

	protected override void InitGameDataHandler(Response res)
	{
		base.InitGameDataHandler(res);
		ServerVIP.Ins.firstPayState = JsonUtil.DeserializeObject<ServerVIP>(res.value).firstPayState;
	}
}
