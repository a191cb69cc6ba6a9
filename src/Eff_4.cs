/*
 * Damage boost: each check passes enhance to the target's DamEnhance, with no once-only guard; the
 * boost visual is attached on the first check.
 */
using UnityEngine;
using Bowhead.Actor;

// 伤害增强
public  class Eff_4 : Eff
{

    public int enhance;


    public Eff_4():base()
    {
    
    }

    public override void Present()
    {
        if (CurrentEffx == null)
        {
            GameObject goEff = HxSingleton<SkillSystem>.Ins.SearchEff("伤害增强");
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
