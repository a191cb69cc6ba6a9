using System.Collections.Generic;

/// <summary>
/// The handbook: the creatures the player has gained. A handbook reward's answer and a new creature
/// are told through the callbacks.
/// </summary>
public class GameAlmanac : GameBase
{
	public delegate void GameAwardAlmanacCallBack(string almanacId);

	public delegate void GameNewAlmanacCallBack();

	public static readonly GameAlmanac Instance = new GameAlmanac();

	public List<string> gainTotal = new List<string>();

	public event GameAwardAlmanacCallBack gameAwardAlmanacCallBack;

	public event GameNewAlmanacCallBack gameNewAlmanacCallBack;

	protected override void InitGameDataHandler(Response res)
	{
		base.InitGameDataHandler(res);
		gainTotal = JsonUtil.DeserializeObject<List<string>>(res.value);
	}

	public bool JudgeInGainTotal(string cardId)
	{
		return gainTotal.Contains(cardId);
	}
}
