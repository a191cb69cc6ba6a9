/*
 * Guard effect: while the target's pi is negative, each check passes its absolute value to
 * DefEnhance; CheckFunction always returns false.
 */
using UnityEngine;
using Bowhead.Actor;

// 神秘守护
public class Eff_101 : Eff
{

    public Eff_101()
    {

    }

    public override void Present()
    {
        if (CurrentEffx == null)
        {
            GameObject goEff = HxSingleton<SkillSystem>.Ins.SearchEff("神秘守护");
            CurrentEffx = goEff.GetComponent<Effx>();
            // Links the visual back to this effect.
            CurrentEffx.CurrentEff = this;
            CurrentEffx.ActionOn(to.SHELL);
        }
    }

    public override bool CheckFunction()
    {
        // Example: a pi of -8 passes 8. CheckFunction does not call Present, so CurrentEffx must
        // already have been set by an earlier Present.
        if (to.Copy.pi < 0)
        {
            CurrentEffx.Explow();
            to.DefEnhance(Mathf.Abs(to.Copy.pi));
        }
        return false;
    }

    public override bool EffOver()
    {
        CurrentEffx.Delete();
        return true;
    }

}
