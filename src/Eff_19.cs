/*
 * Each check passes enhance to the target's DefEnhance, with no once-only guard; the weaken visual
 * is attached on the first check.
 */
using UnityEngine;
using Bowhead.Actor;

// 免伤削弱
public class Eff_19 : Eff
{

    public int enhance;

    public Eff_19()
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
        to.DefEnhance(enhance);
        return true;
    }

}
