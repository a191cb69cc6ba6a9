/*
 * Invulnerability: each check attaches the invulnerable visual once and sets the Value of the
 * target's current damage to zero, then returns false.
 */
using UnityEngine;
using Bowhead.Actor;
/// <summary>
/// 绝对免伤效果！！
/// </summary>
public class Eff_46: Eff
{

    public Eff_46()
        : base()
    {
    }


    public override void Present()
    {
        if (CurrentEffx == null)
        {
            GameObject goEff = HxSingleton<SkillSystem>.Ins.SearchEff("无敌");
            CurrentEffx = goEff.GetComponent<Effx>();
            CurrentEffx.ActionOn(to.SHELL);
        }
    }

    public override bool CheckFunction()
    {
        Present();
        DAMAGE currentDam = to.CurrentDamage;
        if (currentDam != null)
        {
            currentDam.Value = 0;
        }

        return false;
    }


    /// <summary>
    /// Counts Round down on each call and reports false only after it has gone below zero: Round 1
    /// returns true twice, leaving 0 and then -1, and the third call returns false.
    /// </summary>
    public override bool CheckRound()
    {
        if (Round < 0)
        {
            return false;
        }
        Round--;
        return true;
    }
}
