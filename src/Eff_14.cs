/*
 * Raises the target's hit level by HitLv once while the effect is active, and EffOver subtracts it
 * from the current level; the strengthen visual is attached on the first check.
 */
using UnityEngine;
using Bowhead.Actor;

public class Eff_14 : Eff 
{

     // 命中等级
    public int HitLv;
    bool Act;

    public Eff_14():base()
    {
    
    }

    public override void Present()
    {
        if (CurrentEffx == null)
        {
            GameObject goEff = HxSingleton<SkillSystem>.Ins.SearchEff("数值强化");
            CurrentEffx = goEff.GetComponent<Effx>();
            CurrentEffx.ActionOn(to.SHELL);
        }
    }

    public override bool CheckFunction()
    {
        Present();
        // Act limits the raise to the first check: hit 5 with HitLv 4 becomes 9, and EffOver
        // brings it back to 5.
        if (Act == false)
        {
            to.HitLv(to.Copy.hitLevel + HitLv);
            Act = true;
        }
        return true;
    }

    public override bool EffOver()
    {
        to.HitLv(to.Copy.hitLevel - HitLv);
        return true;
    }
}
