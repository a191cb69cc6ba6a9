/*
 * Enemy side of the battlefield: it takes the ghosts BattleMonster built, places them on the
 * boards, wakes them on a timer and reports when they are all down. MonsterBorn must run before
 * MonsterLaunch, since launch pairs BOARD[i] with MEMBER[i]. Update drives the Echo timer, so the
 * wake-ups and the born-over event fire only while this component updates.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyArea : Area
{
    public Ghost CurrentBoss;//当前Boss

	// Update is called once per frame
	public void Update ()
	{
		// Editor-only keys: D kills every member and weakens its shell, and keypad minus recovers
		// them.
		if (isEditor)
		{
			if (Input.GetKeyDown(KeyCode.D))
			{
				for (int i = 0; i < MEMBER.Count; i++)
				{
					if (MEMBER[i] != null)
					{
						MEMBER[i].Die();
						MEMBER[i].SHELL.Weak();
					}
				}
			}
			if (Input.GetKeyDown(KeyCode.KeypadMinus))
			{
				for (int i = 0; i < MEMBER.Count; i++)
				{
					if (MEMBER[i] != null)
					{
						MEMBER[i].Recovery();
					}
				}
			}
		}
		EchoSystem.Read();
	}

    public bool MonsterBorn(PetMaker.TYPE type)
    {
        if (!HxSingleton<BattleMonster>.Ins.SearchEnemy(type))
            return false;

        // Shares the list object with BattleMonster.ENEMY, so the Online clear at the next search
        // also empties this area's list.
        MEMBER = HxSingleton<BattleMonster>.Ins.ENEMY.MEMBER;
        for (int i = 0; i < MEMBER.Count; i++)
        {
            Ghost ghost = MEMBER[i];
            if (ghost != null)
            {
                ghost.SetAreaIFF(this, HxSingleMono<BattleArea>.Ins.PLAYER);
                HxSingleton<WorkShop>.Ins.Build(ghost);
            }
        }
        return true;
    }

    public void MonsterLaunch(Evn.Call msg)
	{
		for (int i = 0; i < BOARD.Count; i++)
		{
            // IDs are one-based, and MEMBER must have at least as many entries as BOARD.
            BOARD[i].ID = i+1;
			BOARD[i].SetBattleMonster(MEMBER[i]);
		}
		// msg is linked once to WhenBornOver and runs when BornOver fires, which is added after
		// the wake-ups.
		WhenBornOver.TempLink(msg);
		WakeUpProgress();
    }

    /// <summary>
    /// 在出生会议中排队唤醒他们
    /// </summary>
    void WakeUpProgress()
    {
        for (int i = 0; i < BOARD.Count; i++)
        {
            EchoSystem.Add(BOARD[i].WakeUpMonster, 0.2f);
        }
        EchoSystem.Add(BornOver, 0f);
    }

	void BornOver()
	{
		WhenBornOver.Go();
	}

	public bool CheckBossType()
	{
		for(int i=0;i<MEMBER.Count;i++)
		{
			if(MEMBER[i]!=null)
			{
				// The first member with monstType 4 or above becomes the boss; later members are
				// not checked.
				if(MEMBER[i].Base.monstType>=4)
				{
					CurrentBoss = MEMBER[i];
					return true;
				}
			}
		}
		return false;
	}


	public void PVBMode()
    {
        for (int i = 0; i < MEMBER.Count; i++)
        {
            if (MEMBER[i] != null)
            {
                MEMBER[i].Copy.hp = MEMBER[i].Base.curHp;
                MEMBER[i].SHELL.RefrashHp();
            }
        }
    }
    public void CatchMode()
    {
        for (int i = 0; i < MEMBER.Count; i++)
        {
            if (MEMBER[i] != null)
            {
                HxSingleton<StageData>.Ins.CatchPetName = MEMBER[i].Name;
                MEMBER[i].SHELL.DeadShow = Monster.DEADSHOW.CATCH;
            }
        }
    }

    public List<Ghost> PVPAction(Evn.Call msg)
    {
        List<Ghost> casters = new List<Ghost>();
        for (int i = 0; i < MEMBER.Count; i++)
        {
            Ghost current = MEMBER[i];
            if (current != null)
            {
                current.PVPReady(msg);
                casters.Add(current);
            }
        }
        return casters;
    }
    public override void MemberUseSkill(Ghost Caster,skDt Sk)
    {
        HxSingleMono<SkillImpaction>.Ins.ENEMY.UsingSkill(Caster, Sk);
    }
    public override void MemberDown(Ghost member)
    {
        WhenMemberDown.Go();
        // Every member loss raises WhenMemberDown; the all-down event follows only when IsAlive
        // finds no living member.
        if (!this.IsAlive())
        {
            WhenAllMemberDown.Go();
        }
    }

    public void AllDead()
    {
        for (int i = 0; i < MEMBER.Count; i++)
        {
            if (MEMBER[i] != null)
            {
                MEMBER[i].Die();
                if (MEMBER[i].SHELL != null)
                {
                    MEMBER[i].SHELL.Dead();
                }
            }
        }
    }
}
