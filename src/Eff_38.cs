/*
 * Lowers the target's dodge level by DodgeLv once while the effect is active, and EffOver adds it
 * back; the weaken visual is attached on the first check.
 */
using UnityEngine;
using Bowhead.Actor;

// 闪避
public class Eff_38 : Eff
{

    // 闪避等级
    public int DodgeLv;
    bool Act;

    public Eff_38()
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
        // Act limits the cut to the first check: dodge 5 with DodgeLv 2 becomes 3, and EffOver
        // raises the current level back to 5.
        if (Act == false)
        {
            to.DodgeLv(to.Copy.dodgeLevel - DodgeLv);
            Act = true;
        }
        return true;
    }

    public override bool EffOver()
    {
        to.DodgeLv(to.Copy.dodgeLevel + DodgeLv);
        return true;
    }

}
