/*
 * Holds one side's Ghost list and sorts each ghost's loaded TotalAbility skills into the slots the
 * battle uses, with one formation method per game mode. Online empties the list before a side is
 * rebuilt. PowerUp and TotalPower work over the same list, skipping null slots.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleParty
{
    /// <summary>
    /// 成员
    /// </summary>
    public List<Ghost> MEMBER = new List<Ghost>();


    public void Online()
    {
        MEMBER.Clear();
    }
    /// <summary>
    /// 战斗布阵
    /// </summary>
    public void PVEFormation()
    {
        for (int i = 0; i < MEMBER.Count; i++)
        {
            if (MEMBER[i] != null)
                AbilityModePVE(MEMBER[i]);
        }
    }

    /// <summary>
    /// Sorting for PVE: the skill at index 2 always goes to AutoAbility, whatever its kind. Other
    /// skills go by SC.isActive: 1 is added to ActiveAbility, 3 becomes the primary passive, 4 the
    /// secondary, and any other value is ignored. If two skills share kind 3 or 4, the later index
    /// wins.
    /// </summary>
    private void AbilityModePVE(Ghost ghost)
    {
        for (int i = 0; i < ghost.ABILITY.TotalAbility.Count; i++)
        {
            skDt current = ghost.ABILITY.TotalAbility[i];
            if (current != null)
            {
                //攻击
                if (i==2)
                {
                    ghost.ABILITY.AutoAbility.Add(current);
                }
                else
                {
                    //使用技能主动释放的
                    if (current.SC.isActive == 1)
                    {
                        ghost.ABILITY.ActiveAbility.Add(current);
                    }
                    //被动技能
                    if (current.SC.isActive == 3)
                    {
                        ghost.ABILITY.PrimaryPassiveAbility = current;
                    }
                    //大招
                    if (current.SC.isActive == 4)
                    {
                        ghost.ABILITY.SecondaryPassiveAbility = current;
                    }
                }

            }
        }
    }
    /// <summary>
    /// 战斗布阵
    /// </summary>
    public void PVPFormation()
    {
        for (int i = 0; i < MEMBER.Count; i++)
        {
            if (MEMBER[i] != null)
                AbilityModePVP(MEMBER[i]);
        }
    }


    /// <summary>
    /// Sorting for PVP has no fixed attack slot: kind 1 skills go to AutoAbility, while kinds 3 and
    /// 4 are handled as in PVE.
    /// </summary>
    private void AbilityModePVP(Ghost ghost)
    {
        for (int i = 0; i < ghost.ABILITY.TotalAbility.Count; i++)
        {
			skDt current = ghost.ABILITY.TotalAbility[i];
            if (current != null)
            {
                //使用技能主动释放的
                if (current.SC.isActive == 1)
                {
                    ghost.ABILITY.AutoAbility.Add(current);
                }
                //被动技能,将被动判定添加给被动技能成功释放，库里巴巴的金币罐
                if (current.SC.isActive == 3)
                {
                    ghost.ABILITY.PrimaryPassiveAbility = current;
                }
                //大招
                if (current.SC.isActive == 4)
                {
                    ghost.ABILITY.SecondaryPassiveAbility = current;
                }
            }
        }
    }

    public void PVBFormation()
    {
        for (int i = 0; i < MEMBER.Count; i++)
        {
            if (MEMBER[i] != null)
            {
                AbilityModePVP(MEMBER[i]);
                // Restores the carried-over hp into Copy, so a Base.curHp of 300 on a fighter
                // whose hp is 500 starts the fight at 300; the shell's bar is then redrawn.
                MEMBER[i].Copy.hp = MEMBER[i].Base.curHp;
                MEMBER[i].SHELL.RefrashHp();
            }
        }
    }
    public void CatchFormation()
    {
        for (int i = 0; i < MEMBER.Count; i++)
        {
            if (MEMBER[i] != null)
            {
                // Each member overwrites the name, so the last non-null member's name is the one
                // stored.
                HxSingleton<StageData>.Ins.CatchPetName = MEMBER[i].Name;
                MEMBER[i].SHELL.DeadShow = Monster.DEADSHOW.CATCH;
            }
        }
    }
	/// <summary>
	/// 能量所有的怪兽，作为全部战斗的依据
	/// </summary>
	/// <param name="times">Times.</param>
	public void PowerUp(float times)
	{
		for(int i=0;i<MEMBER.Count;i++)
		{
			if(MEMBER[i]!=null)
			{
				// Sets the value rather than multiplying it, so passing 2 gives every member
				// exactly 2.
				MEMBER[i].AttackPower = times;
			}
		}
	}
	/// <summary>
	/// 计算总战力
	/// </summary>
	/// <returns>The power.</returns>
    public float TotalPower()
    {
        // The sum is kept as an int and widened to float on return.
        int power = 0;
        for (int i = 0; i < MEMBER.Count; i++)
        {
            if (MEMBER[i] != null)
            {
                Debug.Log(MEMBER[i].ModName+":"+MEMBER[i].Base.FightPower);
                power += MEMBER[i].Base.FightPower;
            }
        }
        return power;
    }
}
