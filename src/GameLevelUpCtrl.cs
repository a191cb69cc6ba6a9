/// <summary>
/// One level-up reward entry: its level, whether it was already taken, and its items.
/// </summary>
public class GameLevelUpCtrl
{
	public int level;
	public bool haveGot;
	public GameLevelItemCtrl[] items;
}
