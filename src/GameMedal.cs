using System.Collections.Generic;

/// <summary>
/// The player's medals, and the grab in hand: the medal and chip picked, the opponents found for
/// it, the one fought and whether the chip was won.
/// </summary>
public class GameMedal : GameBase
{
	public static readonly GameMedal Instance = new GameMedal();

	public List<GameMedalCtrl> medals = new List<GameMedalCtrl>();

	public GameMedalCtrl tempClickMedal;
	public string tempClickChipId;
	public ServerMedalEnemy[] tempEnemyArray;
	public int tempClickIndex;
	public bool hasGrabbedChip;

	protected override void InitGameDataHandler(Response res)
	{
		base.InitGameDataHandler(res);
		medals = JsonUtil.DeserializeObject<List<GameMedalCtrl>>(res.value);
	}
}
