using System.Collections.Generic;

/// <summary>
/// The server's answer to a battle's end: the player after it and what the battle credited.
/// </summary>
public class ServerBattleOverCtrl
{
	public GamePlayerCtrl player;
	public int addGold;
	public int addLingJing;
	public int addExp;
	public int addLevel;
	public int tili;
	public string fieldId;
	public int star;
	public bool isNew;
	public List<DropCtrl> drops = new List<DropCtrl>();
}
