/*
 * Heal-over-time effect: each check shows the visual named by GS_EFF.buffid on the target and
 * applies the stored heal, and ending the effect deletes that visual.
 */
using UnityEngine;
using Bowhead.Actor;

// 持续恢复
public class Eff_1 : Eff
{

    public HEAL heal;

    public Eff_1()
    {

    }

    public override void Present()
    {
        if (CurrentEffx == null)
        {
            // The lookup runs only while CurrentEffx is null, so the visual is built once and
            // reused by later checks.
            GameObject goEff = HxSingleton<SkillSystem>.Ins.SearchEff(GS_EFF.buffid);
            CurrentEffx = goEff.GetComponent<Effx>();
            CurrentEffx.ActionOn(to.SHELL);
        }
    }

    public override bool CheckFunction()
    {
        Present();
        CurrentEffx.Explow();
        to.TakeHeal(heal);
        return true;
    }

    public override bool EffOver()
    {
        CurrentEffx.Delete();
        return true;
    }

}
