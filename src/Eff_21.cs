/*
 * Dispel effect: shows the dispel visual on the target, clears every effect on its state that
 * carries the Buff trigger, then logs it.
 */
using UnityEngine;
using Bowhead.Actor;

// 大驱散
public class Eff_21 : Eff 
{

    public Eff_21()
    {
    
    }

    public override void Present()
    {
        if (CurrentEffx == null)
        {
            GameObject goEff = HxSingleton<SkillSystem>.Ins.SearchEff("状态驱散");
            CurrentEffx = goEff.GetComponent<Effx>();
            CurrentEffx.ActionOn(to.SHELL);
        }
    }

    /// <summary>
    ///  驱散大Buff
    /// </summary>
    /// <returns></returns>
    public override bool CheckFunction()
    {
        Present();
        // Only TRIGGER.Buff is passed, so effects with other triggers, such as Debuff, stay on the
        // target.
        to.STATE.ClearEffBy(TRIGGER.Buff);
        Debug.Log("大驱散,Buff");
        return true;
    }

}
