/*
 * Lowers the target's hit level by HitLv once while the effect is active, and EffOver adds it
 * back; the weaken visual is attached on the first check.
 */
using UnityEngine;
using Bowhead.Actor;

public class Eff_40 : Eff 
{

     // 命中等级
    public int HitLv;
    bool Act;

    public Eff_40():base()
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
        // Act applies the reduction only once. EffOver adds HitLv back: 5 lowered to 2 returns to 5.
        if (Act == false)
        {
            to.HitLv(to.Copy.hitLevel - HitLv);
            Act = true;
        }
        return true;
    }

    public override bool EffOver()
    {
        // EffOver reads the current level rather than a saved one, so changes made by other
        // effects in between are kept.
        to.HitLv(to.Copy.hitLevel + HitLv);
        return true;
    }
}
