/*
 * Poison effect: each check plays the burst of the same named visual that Eff_2 uses and passes
 * damage to the target's TakeDamage; ending the effect deletes the visual.
 */
using UnityEngine;
using Bowhead.Actor;

/// <summary>
/// 中毒
/// </summary>
public class Eff_24 : Eff 
{
    public DAMAGE damage;
    public Eff_24(): base()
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
        // Damage repeats on every check for as long as the effect lasts.
        to.TakeDamage(damage);
        return true;
    }

    public override bool EffOver()
    {
        CurrentEffx.Delete();
        return true;
    }

}
