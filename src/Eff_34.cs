/*
 * Life-drain heal: when heal is set, it shows the heal visual on the target and applies the heal;
 * a null heal skips both the visual and the heal.
 */
using UnityEngine;
using Bowhead.Actor;

// 吸血
public class Eff_34 : Eff 
{
    public HEAL heal;

    public Eff_34():base()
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
        if (heal != null)
        {
            Present();
            to.TakeHeal(heal);
        }
        return true;
    }


}
