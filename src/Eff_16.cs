/*
 * One-shot heal: shows the heal visual, applies heal when its Value is positive, then removes the
 * visual with Delete(3f).
 */
using UnityEngine;
using Bowhead.Actor;

// 治疗
public class Eff_16 : Eff
{

    public HEAL heal;

    public Eff_16() : base()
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
        // A Value of zero or less skips TakeHeal, but the visual is still shown and deleted.
        if (heal.Value > 0)
        {
            to.TakeHeal(heal);
        }
        CurrentEffx.Delete(3f);
        return true;
    }
}
