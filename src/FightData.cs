using System.Collections.Generic;

/// <summary>
/// The teams of the coming fight: the player's, and the enemy waves (PVE) or single enemy team
/// (tower, PVP) that BattleMonster takes one by one.
/// </summary>
public class FightData : HxSingleton<FightData>
{
	public FightDataCtrl playerFightDatas;
	public List<FightDataCtrl> enemyPVEFightDatas = new List<FightDataCtrl>();
	public FightDataCtrl enemyTowerFightDatas;
	public FightDataCtrl enemyPVPFightDatas;
}
