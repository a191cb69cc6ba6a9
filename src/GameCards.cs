using System.Collections.Generic;

public class GameCards : GameBase
{
	public static readonly GameCards Instance = new GameCards();

	public Dictionary<string, GameCardCtrl> dic = new Dictionary<string, GameCardCtrl>();
}
