using System.Collections.Generic;

/// <summary>
/// The server's answer to a prize wheel draw or point box: the drops and the player's state after it.
/// </summary>
public class GameActivityLuckyCtrl
{
	public List<GameDropCtrl> drops;
	public int myPoint;
	public int remainFreeTime;
	public int gem;
	public int gold;
	public List<string> boxesGot;
}
