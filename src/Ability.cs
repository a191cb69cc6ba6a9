/*
 * Holds a fighter's skills in fixed slots and lists, counts their cooldowns down and picks which
 * skill fires. Every picker rolls a float in [0, 10000) and accepts a skill only when its CD is 0
 * and the roll is below its SC.prob, so a prob of 2500 passes about a quarter of the time. Only
 * GetPrimaryPassiveAbility and GetActiveAbility put a picked skill on cooldown, and CheckCD and
 * RefrashCD then lower CD by one per call.
 */
using UnityEngine;
using System.Collections.Generic;

public class Ability
{
    public skDt CloseAttack;
    public skDt RangeAttack;

    public skDt SxAttack;                 //必杀技能

    public skDt PrimaryPassiveAbility;
    public skDt SecondaryPassiveAbility;  //回合结束时发动
    public skDt ThirdlyPassiveAbility;    //暂留

    /// <summary>
    /// RefrashCD counts down the entries of TotalAbility and CheckCD only those of ActiveAbility;
    /// the pickers read ActiveAbility and AutoAbility, and null entries are skipped everywhere.
    /// </summary>
    public List<skDt> TotalAbility = new List<skDt>();
    public List<skDt> ActiveAbility = new List<skDt>();
    public List<skDt> AutoAbility = new List<skDt>();

    /// <summary>
    /// Lowers CD by one for each non-null active skill still cooling down; a CD already at 0 is
    /// left alone, so this loop never takes it below 0.
    /// </summary>
    public void CheckCD()
    {
        for(int i = 0;i<ActiveAbility.Count;i++)
        {
            if(ActiveAbility[i] != null && ActiveAbility[i].CD > 0)
            {
                ActiveAbility[i].CD--;
            }
        }
    }

    public void RefrashCD()
    {
        for (int i = 0; i < TotalAbility.Count; i++)
        {
            if (TotalAbility[i] != null && TotalAbility[i].CD > 0)
            {
                TotalAbility[i].CD--;
            }
        }
    }

    public skDt GetRangeAttack()
    {
        return RangeAttack;
    }

    public skDt GetCloseAttack()
    {
        return CloseAttack;
    }

    public skDt GetPrimaryPassiveAbility()
    {
        skDt sk = null;

        if(PrimaryPassiveAbility == null)
        {
            return null;
        }

        float roll = UnityEngine.Random.Range(0f, 10000f);

        // The primary passive is locked for 20 counts once it fires, while the secondary and third
        // passives leave CD as it was when picked.
        if (PrimaryPassiveAbility.CD == 0 && roll < PrimaryPassiveAbility.SC.prob)
        {
            PrimaryPassiveAbility.CD = 20;
            sk = PrimaryPassiveAbility;
            return sk;
        }

        return sk;
    }

    public skDt GetSecondaryPassiveAbility()
    {
        skDt sk = null;

        if (SecondaryPassiveAbility == null)
        {
            return null;
        }

        float roll = UnityEngine.Random.Range(0f, 10000f);

        if (SecondaryPassiveAbility.CD == 0 && roll < SecondaryPassiveAbility.SC.prob)
        {
            sk = SecondaryPassiveAbility;
            return sk;
        }

        return sk;
    }

    public skDt GetThirdlyPassiveAbility()
    {
        skDt sk = null;

        if (ThirdlyPassiveAbility == null)
        {
            return null;
        }

        float roll = UnityEngine.Random.Range(0f, 10000f);

        if (ThirdlyPassiveAbility.CD == 0 && roll < ThirdlyPassiveAbility.SC.prob)
        {
            sk = ThirdlyPassiveAbility;
            return sk;
        }

        return sk;
    }

    public skDt GetAutoAbility()
    {
        skDt sk = null;

        // Each entry gets its own roll and the first that passes is returned, so list order sets
        // priority: with two entries at prob 5000, the first fires about half the time and the
        // second about a quarter. Unlike GetActiveAbility, the picked skill's CD is left
        // unchanged.
        for (int i = 0; i < AutoAbility.Count; i++)
        {
            float roll = UnityEngine.Random.Range(0f, 10000f);

            if (AutoAbility[i] != null && AutoAbility[i].CD == 0 && roll < AutoAbility[i].SC.prob)
            {
                sk = AutoAbility[i];
                return sk;
            }
        }

        return sk;
    }

    public skDt GetActiveAbility()
    {
        skDt sk = null;

        for (int i = 0; i < ActiveAbility.Count; i++)
        {
            float roll = UnityEngine.Random.Range(0f, 10000f);

            if (ActiveAbility[i] != null  && ActiveAbility[i].CD == 0 && roll < ActiveAbility[i].SC.prob)
            {
                // The cooldown comes from the skill's SC.cooldown, and CheckCD must count it back
                // to 0 before this skill can be picked again.
                ActiveAbility[i].CD = ActiveAbility[i].SC.cooldown;
                sk = ActiveAbility[i];
                return sk;
            }
        }

        return sk;
    }
}
