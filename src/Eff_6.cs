/*
 * Strips positive pi: when the target's pi is above zero, each check passes it negated to
 * DefEnhance, so pi 15 passes -15; a pi of zero or below is left alone.
 */
using UnityEngine;
using Bowhead.Actor;

// 防御脆弱
public class Eff_6 : Eff 
{

    public Eff_6()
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
        if (to.Copy.pi > 0)
        {
            to.DefEnhance(-to.Copy.pi);
        }
        return true;
    }

}
