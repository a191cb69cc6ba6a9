using System.Collections.Generic;

public class GameEducate : GameBase
{
	public static readonly GameEducate Instance = new GameEducate();

	/// <summary>The educate slots; a slot with no card is null.</summary>
	public List<GameEducateCtrl> ctrls = new List<GameEducateCtrl>();
}
