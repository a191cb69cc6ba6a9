using UnityEngine;
/// <summary>
/// 战场
/// </summary>
public class BattleArea : HxSingleMono<BattleArea>
{
    /// <summary>
    /// 我方区域
    /// </summary>
    public PlayerArea PLAYER;
    /// <summary>
    /// 敌方区域
    /// </summary>
    public EnemyArea ENEMY;

    public void SetTo(Vector3 Pos)
    {
        this.transform.position = Pos;
    }
}
