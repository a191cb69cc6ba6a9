/*
 * Measures damage dealt to the enemy team. EnemyMaxHp totals Base.curHp over the non-null enemy
 * members and keeps it in MaxHp, EnemyLeftHp totals their Copy.hp, and EnemyLostHp subtracts the
 * second total from the first.
 */
using UnityEngine;

public class PVBScore : HxSingleMono<PVBScore>
{
    int MaxHp = 0;
    int LeftHp =0;

    public int EnemyMaxHp()
    {
        MaxHp = 0;
        for (int i = 0; i < HxSingleton<BattleMonster>.Ins.ENEMY.MEMBER.Count; ++i)
        {
            var monster = HxSingleton<BattleMonster>.Ins.ENEMY.MEMBER[i];
            if (monster != null)
            {
                MaxHp += monster.Base.curHp;
            }
        }
        Debug.Log("EnemyMaxHp: " + MaxHp);
        return MaxHp;
    }

    public int EnemyLeftHp()
    {
        LeftHp  = 0;
        for (int i = 0; i < HxSingleton<BattleMonster>.Ins.ENEMY.MEMBER.Count; ++i)
        {
            var monster = HxSingleton<BattleMonster>.Ins.ENEMY.MEMBER[i];
            if (monster != null)
            {
                LeftHp += monster.Copy.hp;
            }
        }
        Debug.Log("EnemyLeftHp: " + LeftHp);
        return LeftHp;
    }

    public int EnemyLostHp()
    {
        // Uses MaxHp from the latest EnemyMaxHp call, so that call must come first: a max of 500
        // and a remainder of 320 give 180. With no earlier call, MaxHp is 0 and the result is
        // negative.
        return MaxHp - EnemyLeftHp();
    }

}
