/// <summary>
/// Parses the player record twice from one answer, so GamePlayer.data and ServerPlayer's data are
/// separate objects; changing one leaves the other unchanged.
/// </summary>
public class GamePlayer : GameBase
{
	public static readonly GamePlayer Instance = new GamePlayer();

	public GamePlayerCtrl data = new GamePlayerCtrl();

	protected override void InitGameDataHandler(Response res)
	{
		base.InitGameDataHandler(res);
		data = JsonUtil.DeserializeObject<GamePlayerCtrl>(res.value);
		ServerPlayer.Instance.data = JsonUtil.DeserializeObject<GamePlayerCtrl>(res.value);
	}
}
