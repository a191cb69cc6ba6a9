/*
 * Aura heal: each check plays the heal visual's burst on the target and applies heal when it is
 * not null; ending the effect deletes the visual.
 */
using UnityEngine;
using Bowhead.Actor;

/// <summary>
/// 光环恢复
/// </summary>
public class Eff_41 : Eff 
{
    public HEAL heal;
    public Eff_41():base()
    {
    }

    public override void Present()
    {
        if (CurrentEffx == null)
        {
            GameObject goEff = HxSingleton<SkillSystem>.Ins.SearchEff("治疗");
            CurrentEffx = goEff.GetComponent<Effx>();
            CurrentEffx.ActionOn(to.SHELL);
        }
    }

    public override bool CheckFunction()
    {
        Present();
        CurrentEffx.Explow();
        // The burst plays even when heal is null.
        if (heal!=null)
        {
            to.TakeHeal(heal);
        }
        return true;
    }

    public override bool EffOver()
    {
        CurrentEffx.Delete();
        return true;
    }

}
