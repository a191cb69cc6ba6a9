using UnityEngine;
using Bowhead.Actor;

/// <summary>
/// Each check passes the target's current pi unchanged to DefEnhance, so pi 10 passes 10; the
/// weaken visual is attached once.
/// </summary>
public class Eff_33 : Eff
{
    public Eff_33():base()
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
        to.DefEnhance((to.Copy.pi));
        return true;
    }

}
