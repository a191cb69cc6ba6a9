/*
 * Defense boost: each check passes enhance to the target's DefEnhance, with no once-only guard;
 * the defense-boost visual is attached on the first check.
 */
using UnityEngine;
using Bowhead.Actor;

public class Eff_5:Eff
{
    public int enhance;

    public Eff_5()
    {

    }

    public override void Present()
    {
        if (CurrentEffx == null)
        {
            GameObject goEff = HxSingleton<SkillSystem>.Ins.SearchEff("免伤增强");
            CurrentEffx = goEff.GetComponent<Effx>();
            CurrentEffx.ActionOn(to.SHELL);
        }
    }

    public override bool CheckFunction()
    {
        Present();
        to.DefEnhance(enhance);
        return true;
    }



}
