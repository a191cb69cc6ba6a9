/*
 * Each check passes enhance to the target's DamEnhance, with no once-only guard; the weaken visual
 * is attached on the first check.
 */
using UnityEngine;
using Bowhead.Actor;

// 伤害削弱
public class Eff_18 : Eff
{

    public int enhance;

    public Eff_18()
    {

    }

    public override void Present()
    {
        if (CurrentEffx == null)
        {
            GameObject goEff = HxSingleton<SkillSystem>.Ins.SearchEff("状态削弱");
            CurrentEffx = goEff.GetComponent<Effx>();
            CurrentEffx.ActionOn(to.SHELL);
        }
    }

    public override bool CheckFunction()
    {
        Present();
        to.DamEnhance(enhance);
        return true;
    }

}
