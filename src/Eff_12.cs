/*
 * Raises the target's dodge level by DodgeLv once while the effect is active, and EffOver
 * subtracts it again; the strengthen visual is attached on the first check.
 */
using UnityEngine;
using Bowhead.Actor;

// 闪避
public class Eff_12 : Eff
{

    // 闪避等级
    public int DodgeLv;
    bool Act;

    public Eff_12()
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
        // Act limits the raise to the first check: dodge 2 with DodgeLv 3 becomes 5, and EffOver
        // reads the current level back down to 2.
        if (Act == false)
        {
            to.DodgeLv(to.Copy.dodgeLevel + DodgeLv);
            Act = true;
        }
        return true;
    }

    public override bool EffOver()
    {
        to.DodgeLv(to.Copy.dodgeLevel - DodgeLv);
        return true;
    }

}
