/*
 * Burn effect: each check plays the burn visual's burst on the target and applies the stored
 * damage if there is one; ending the effect deletes the visual.
 */
using UnityEngine;
using Bowhead.Actor;
//效果类 Fc 点燃

public class Eff_2 : Eff 
{

    public DAMAGE damage;


    public Eff_2()
    {
    
    }

    public override void Present()
    {
        if (CurrentEffx == null)
        {
            GameObject goEff = HxSingleton<SkillSystem>.Ins.SearchEff("点燃");
            CurrentEffx = goEff.GetComponent<Effx>();
            CurrentEffx.ActionOn(to.SHELL);
        }
    }

    public override bool CheckFunction()
    {
        Present();
        CurrentEffx.Explow();
        // A null damage still plays the burst but deals nothing.
        if (damage != null)
        {
            to.TakeDamage(damage);
        }
        return true;
    }

    public override bool EffOver()
    {

        CurrentEffx.Delete();
        return true;
    }

}
