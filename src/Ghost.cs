/*
 * Runs one battle unit's combat state: live HP on Copy with Base as the ceiling, lock counters,
 * queued skills and attached effects, with SHELL handling presentation. A round starts with
 * PVEReady or PVPReady picking a RoundAction and linking the caller's callback to ActionOver.
 * AbilityProcess and SecondaryProgress then hand a queued skill to CurrentArea and fire ActionOver
 * when it ends, the latter after RoundOver runs passives, cooldowns and effects. State stores
 * effects and runs or expires them by trigger.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Ghost : Core
{
    public Monster SHELL;
    public string Name = string.Empty;
    public string ModName = string.Empty; 
    public Party PARTY;
    public BattleAnchor BATTLEANCHOR;
    public int Boune_Power;
    public int Boune_Skill;
    public int Boune_Intelligence;
    public bool Action = false;
    public List<Energy> SkillEnergy = new List<Energy>();
    public DAMAGE CurrentDamage;
    public float AttackPower = 1f;
    public int MasterLv = 1;
    public bool Alive = true;
    public bool Enable = true;
    public List<HEAL> CurrentHeal = new List<HEAL>();
    /// <summary>
    /// Base holds starting stats and Copy the live ones; HP changes and the Lv setters touch only
    /// Copy, and Base.hp caps healing.
    /// </summary>
    public Fighter Base;
    public Fighter Copy;
    public BattleBoard BOARD;
    public Ability ABILITY = new Ability();
    public State STATE = new State();
    public List<skDt> AbilityAction = new List<skDt>();
    public List<skDt> RoundAction = new List<skDt>();
    public Evn ActionOver = new Evn();
    public Evn WhenRoundOverCall = new Evn();
    public Evn WhenActionOverCall = new Evn();
    public Area CurrentArea;
    public Area TargetArea;
    /// <summary>
    /// Each Lock call adds one and each UnLock removes one, clamped at 0, so nested locks must all
    /// be undone before the unit is free again.
    /// </summary>
    public int AttackKey = 0;
    public int SkillKey = 0;



    public void SetAreaIFF(Area current, Area target)
    {
        CurrentArea = current;
        TargetArea = target;
    }

    /// <summary>
    /// Dead units ignore new effects. Buff effects are stored and run at once; Debuff, RoundOver,
    /// TakeDamage and AfterDamage effects are stored and run only when State.CheckEff fires their
    /// trigger; Function effects run once and are not stored.
    /// </summary>
    public void InsertEff(Eff eff)
    {
        if (Alive == false)
        {
            return;
        }

        switch (eff.Trigger)
        {
            case Eff.TRIGGER.Buff:
                STATE.AddState(eff);
                eff.Present();
                eff.CheckFunction();
                break;

            case Eff.TRIGGER.Debuff:
                STATE.AddState(eff);
                eff.Present();
                break;

            case Eff.TRIGGER.RoundOver:
                eff.Present();
                STATE.AddState(eff);
                break;

            case Eff.TRIGGER.TakeDamage:
            case Eff.TRIGGER.AfterDamage:
                eff.Present();
                STATE.AddState(eff);
                break;

            case Eff.TRIGGER.Function:
                eff.CheckFunction();
                break;
        }
    }

    /// <summary>
    /// Ends and removes every effect, zeroes Copy.pi and Copy.pe, then has SHELL refresh its
    /// values; a dead unit is left untouched.
    /// </summary>
    public void ClearAllEff()
    {
        if (Alive) 
        {
            STATE.ClearAllEff();
            Copy.pi = 0;
            Copy.pe = 0;
            SHELL.RefrashAllValue();    
        }
    }

    public void Recovery()
    {
        if (Alive) 
        {
            for (int i = 0; i < SkillEnergy.Count; i++)
            {
                if (SkillEnergy[i] != null)
                {
                    SkillEnergy[i].ClearKey();
                }
            }

            // Healing by Base.hp fills HP completely because HpIncrease caps at Base.hp: with
            // Copy.hp 30 of 100 it becomes 130, then 100.
            HEAL heal = new HEAL();
            heal.type = HEAL.TYPE.Normal;
            heal.Value = Base.hp;
            TakeHeal(heal);  
        }
    }

    public void AttackLock()
    {
        AttackKey++;
    }

    public void SkillLock()
    {
        SkillKey++;

        // Every energy entry is locked on each call, no matter how high SkillKey already is.
        for (int i = 0; i < SkillEnergy.Count; i++)
        {
            if (SkillEnergy[i] != null)
            {
                SkillEnergy[i].Lock();
            }
        }
    }

    public void AttackUnLock()
    {
        AttackKey--;

        if (AttackKey < 0)
        {
            AttackKey = 0;
        }
    }

    public void SkillUnLock()
    {
        SkillKey--;

        if (SkillKey < 0)
        {
            SkillKey = 0;
        }

        for (int i = 0; i < SkillEnergy.Count; i++)
        {
            if (SkillEnergy[i] != null)
            {
                SkillEnergy[i].UnLock();
            }
        }
    }

    /// <summary>
    /// Order matters: CurrentDamage is stored before any passive or effect runs, TakeDamage effects
    /// run before HP drops and AfterDamage effects after it, and death is checked before SHELL
    /// presents the hit.
    /// </summary>
    public void TakeDamage(DAMAGE damage)
    {
        CurrentDamage = damage;

        CheckTakeDamagePassiveAbility();

        STATE.CheckEff(Eff.TRIGGER.TakeDamage);

        // The value is truncated to int, so 12.9 damage removes 12 HP.
        HpReduce((int)damage.Value);

        STATE.CheckEff(Eff.TRIGGER.AfterDamage);

        CheckALive();

        SHELL.DamagePresentProcess(damage);
    }

    private void CheckTakeDamagePassiveAbility()
    {
        // The primary passive only rolls when damage is taken; a success puts it on a 20-count
        // cooldown inside GetPrimaryPassiveAbility.
        skDt passive = ABILITY.GetPrimaryPassiveAbility();

        if (passive != null)
        {
            passive.Run();
        }
    }

    public void TakeHeal(HEAL heal)
    {
        HpIncrease((int)heal.Value);

        SHELL.HealPresentProcess(heal);
    }

    /// <summary>
    /// HpReduce has no floor, so Copy.hp can fall below zero; any value at or below 0 counts as
    /// death.
    /// </summary>
    public void CheckALive()
    {
        if (Copy.hp <= 0)
        {
            Die();
        }
    }

    /// <summary>
    /// Clears the alive, enabled and action flags, then reports the unit to CurrentArea, which in
    /// PlayerArea fires WhenMemberDown.
    /// </summary>
    public void Die()
    {
        Alive = false;
        Enable = false;
        Action = false;
        CurrentArea.MemberDown(this);
    }

    private void HpIncrease(int Value)
    {
        Copy.hp += Value;
        if (Copy.hp > Base.hp)
        {
            Copy.hp = Base.hp;
        }
    }

    private void HpReduce(int Value)
    {
        Copy.hp -= Value;
    }

    /// <summary>
    /// Adds to Copy.pe rather than replacing it, whereas the Lv setters below overwrite their
    /// field; a zero change is applied with no floating number shown.
    /// </summary>
    public void DamEnhance(int CurrentValue)
    {
        Copy.pe += CurrentValue;

        if (CurrentValue != 0)
        {
            HxSingleMono<WordLayer>.Ins.ShowDamEnhance(SHELL.CHARFRAME.HeadUp, CurrentValue);
        }

        SHELL.RefrashEnhance();
    }

    public void DefEnhance(int CurrentValue)
    {
        Copy.pi += CurrentValue;

        if (CurrentValue != 0)
        {
            HxSingleMono<WordLayer>.Ins.ShowDefEnhance(SHELL.CHARFRAME.HeadUp, CurrentValue);
        }
        SHELL.RefrashEnhance();
    }

    public void CriticlLv(int CurrentValue)
    {
        Copy.criticalLevel = CurrentValue;
    }

    public void HitLv(int CurrentValue)
    {
        Copy.hitLevel = CurrentValue;
    }

    public void TenacityLv(int CurrentValue)
    {
        Copy.tenacityLevel = CurrentValue;
    }

    public void BlockLv(int CurrentValue)
    {
        Copy.blockLevel = CurrentValue;
    }

    public void DodgeLv(int CurrentValue)
    {
        Copy.dodgeLevel = CurrentValue;
    }

    public void WreckLv(int CurrentValue)
    {
        Copy.wreckLevel = CurrentValue;
    }

    public void WakeUp()
    {
        SHELL.hpBar.Show();
        SHELL.BODY.Show();
        SHELL.CheckScale(Base.monstType);
    }

    public void Delete()
    {
        SHELL.Delete();
    }

    /// <summary>
    /// Skill choice falls back in order: an auto ability, rolled only while alive and not
    /// skill-locked, then SxAttack, then the close or range attack matching BOARD.STYLE. The result
    /// is appended to RoundAction even when null, after the error log.
    /// </summary>
    public void PVEReady(Evn.Call msg)
    {
        ActionOver.AwayLink(msg);

        skDt sk = null;

        if (Alive)
        {
            if (SkillKey == 0)
            {
                sk = ABILITY.GetAutoAbility();
            }
        }

        if (sk == null)
        {
            sk = ABILITY.SxAttack;

            if (sk == null)
            {
                switch (BOARD.STYLE)
                {
                    case BattleStyle.Close:
                        {
                            sk = ABILITY.GetCloseAttack();
                        }
                        break;

                    case BattleStyle.Range:
                        {
                            sk = ABILITY.GetRangeAttack();
                        }
                        break;
                }
            }
        }


        if (sk == null)
        {
            Debug.LogError("确定有技能数据吗?");
        }

        RoundAction.Add(sk);
    }

    public void PVPReady(Evn.Call msg)
    {
        ActionOver.AwayLink(msg);

        skDt sk = null;
        if (Alive)
        {
            if (SkillKey == 0)
            {
                sk = ABILITY.GetAutoAbility();
            }
        }

        if (sk == null)
        {
            sk = ABILITY.SxAttack;

            if (sk == null)
            {
                switch (BOARD.STYLE)
                {
                    case BattleStyle.Close:
                        {
                            sk = ABILITY.GetCloseAttack();
                        }
                        break;

                    case BattleStyle.Range:
                        {
                            sk = ABILITY.GetRangeAttack();
                        }
                        break;
                }
            }
        }

        // Unlike PVEReady, the skill is queued before the null check logs.
        RoundAction.Add(sk);

        if(sk == null)
        {
            Debug.LogError("确定有技能数据吗?");
        }
    }

    /// <summary>
    /// A dead or skill-locked unit drops all queued ability cards and calls AbilityProcessOver at
    /// once, which still fires ActionOver.
    /// </summary>
    public void AbilityProcess()
    {
        if (Alive == false || SkillKey > 0)
        {
            AbilityAction.Clear();
            AbilityProcessOver();
            return;
        }

        if (AbilityAction.Count > 0)
        {
            skDt sk = AbilityAction[0];
            AbilityAction.RemoveAt(0);
            // TempLink ties AbilityProcessOver to this skill's end, so ActionOver fires once the
            // area has finished using it.
            sk.WhenOverCall.TempLink(AbilityProcessOver);
            CurrentArea.MemberUseSkill(this, sk);
        }
    }

    /// <summary>
    /// Only the first RoundAction entry is used and the rest are discarded. A dead or attack-locked
    /// unit clears both queues and goes straight to NormalProgressOver, so RoundOver and ActionOver
    /// still run.
    /// </summary>
    public void SecondaryProgress()
    {
        if (Alive == false || AttackKey > 0)
        {
            AbilityAction.Clear();
            RoundAction.Clear();
            NormalProgressOver();
            return;
        }

        if (RoundAction.Count > 0)
        {
            skDt sk = RoundAction[0];
            RoundAction.Clear();
            sk.WhenOverCall.TempLink(NormalProgressOver);
            CurrentArea.MemberUseSkill(this, sk);
        }
    }

    public void AbilityProcessOver()
    {
        ActionOver.Go();
    }

    public void NormalProgressOver()
    {
        RoundOver();

        ActionOver.Go();
    }

    /// <summary>
    /// Dead units skip passives, cooldowns and effects, but WhenRoundOverCall fires either way.
    /// Effects run Buff, then RoundOver, then Debuff, and CheckAllEffRound then expires any effect
    /// whose CheckRound returns false.
    /// </summary>
    public void RoundOver()
    {
        if (Alive)
        {
            CheckRoundOverPassiveAbility();

            ABILITY.RefrashCD();
            STATE.CheckEff(Eff.TRIGGER.Buff);
            STATE.CheckEff(Eff.TRIGGER.RoundOver);
            STATE.CheckEff(Eff.TRIGGER.Debuff);
            STATE.CheckAllEffRound();
        }

        WhenRoundOverCall.Go();
    }

    public void CheckRoundOverPassiveAbility()
    {
        skDt passive = ABILITY.GetSecondaryPassiveAbility();

        if (passive != null)
        {
            passive.Run();
        }
    }

    public void AbilityCardReady(skDt dt)
    {
        AbilityAction.Add(dt);
    }
}

/// <summary>
/// Keeps a unit's effects in insertion order; CheckEff runs them by trigger without removing any,
/// while the other methods call EffOver on an effect before removing it.
/// </summary>
public class State
{
    public List<Eff> TotalEff = new List<Eff>();

    public void AddState(Eff eff)
    {
        TotalEff.Add(eff);
    }

    public void CheckEff(Eff.TRIGGER trigger)
    {
        for (int i = 0; i < TotalEff.Count; i++)
        {
            if (TotalEff[i].Trigger == trigger)
            {
                TotalEff[i].CheckFunction();
            }
        }
    }

    public void CheckAllEffRound()
    {
        int Index = 0;
        // The index advances only when the effect is kept, because RemoveAt shifts the next effect
        // into the current slot: removing index 1 of 3 moves the old index 2 to index 1.
        while (Index < TotalEff.Count)
        {
            if (!TotalEff[Index].CheckRound())
            {
                TotalEff[Index].EffOver();
                TotalEff.RemoveAt(Index); 
            }
            else
            {
                Index++; 
            }
        }
    }

    public void ClearAllEff()
    {
        while (TotalEff.Count > 0)
        {
            TotalEff[0].EffOver();
            TotalEff.RemoveAt(0);
        }
    }

    /// <summary>
    /// Removes only effects of the given trigger whose GS_EFF exists and has IsDispel equal to 1;
    /// all others stay.
    /// </summary>
    public void ClearEffBy(Eff.TRIGGER trigger)
    {
        int Index = 0;
        while (Index < TotalEff.Count)
        {
            if (TotalEff[Index].Trigger == trigger)
            {
                if (TotalEff[Index].GS_EFF != null)
                {
                    if (TotalEff[Index].GS_EFF.IsDispel == 1)
                    {
                        TotalEff[Index].EffOver();
                        TotalEff.RemoveAt(Index);
                    }
                    else
                    {
                        Index++;
                    }
                }
                else
                {
                    Index++;
                }
            }
            else
            {
                Index++;
            }
        }
    }
}
