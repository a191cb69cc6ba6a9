/*
 * Strips positive pe: when the target's pe is above zero, each check passes it negated to
 * DamEnhance, so pe 12 passes -12; a pe of zero or below is left alone.
 */
using UnityEngine;
using Bowhead.Actor;

 // 伤害脆弱

public class Eff_7 : Eff 
{

    public Eff_7():base()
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
        if (to.Copy.pe > 0)
        {
            to.DamEnhance(-to.Copy.pe);
        }
        return true;
    }



}
