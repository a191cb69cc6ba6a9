/*
 * Dispel effect: shows the dispel visual on the target, clears every effect on its state that
 * carries the Debuff trigger, then logs it.
 */
using UnityEngine;
using Bowhead.Actor;

// 大驱散
public class Eff_23 : Eff 
{

    public Eff_23()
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
    /// 驱散大DeBuff
    /// </summary>
    /// <returns></returns>
    public override bool CheckFunction()
    {
        Present();
        // Only TRIGGER.Debuff is passed, so effects with the Buff trigger stay on the target.
        to.STATE.ClearEffBy(TRIGGER.Debuff);
        Debug.Log("大驱散,Debuff");
        return true;
    }
}
