/*
 * Each check passes the target's pi negated to DefEnhance, so pi 10 passes -10 and pi -4 passes 4;
 * the weaken visual is attached once.
 */
using UnityEngine;
using Bowhead.Actor;

// 防御脆弱
public class Eff_31 : Eff
{
    public Eff_31():base()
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
        to.DefEnhance((-to.Copy.pi));
        return true;
    }
}
