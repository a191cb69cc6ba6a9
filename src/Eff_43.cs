/*
 * Drain aura: each check plays the visual named by GS_EFF.buffid, deals damage to the target and
 * heals the caster by heal; it stops acting once the caster is dead.
 */
using UnityEngine;
using Bowhead.Actor;

// 光环伤害治疗
public class Eff_43 : Eff
{

    public DAMAGE damage;
    public HEAL heal;
    public Eff_43():base()
    {
    
    }

    public override void Present()
    {
        if (CurrentEffx == null)
        {
            GameObject goEff = HxSingleton<SkillSystem>.Ins.SearchEff(GS_EFF.buffid);
            CurrentEffx = goEff.GetComponent<Effx>();
            CurrentEffx.CurrentEff = this;
            CurrentEffx.ActionOn(to.SHELL);
            // The first Present runs CheckFunction right away, so the first hit and heal land as
            // soon as the visual is attached.
            CheckFunction();
        }
    }

    public override bool CheckFunction()
    {
        // A dead caster returns false before the visual, damage or heal is touched.
        if (from.Alive == false)
        {
            return false;
        }
        CurrentEffx.Explow();

        to.TakeDamage(damage);
        from.TakeHeal(heal);
        return true;
    }

    public override bool EffOver()
    {
        CurrentEffx.Delete();
        return true;
    }
}
