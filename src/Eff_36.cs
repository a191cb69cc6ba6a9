/*
 * Lowers the target's tenacity level by TenacityLv once while the effect is active, and EffOver
 * adds it back; the weaken visual is attached on the first check.
 */
using UnityEngine;
using Bowhead.Actor;

// 顽强

public class Eff_36:Eff
{

    // 顽强等级
    public int TenacityLv;
    bool Act;

    public Eff_36()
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
        // Act limits the cut to the first check: tenacity 6 with TenacityLv 2 becomes 4, and
        // EffOver adds 2 to the current level to restore 6.
        if (Act == false)
        {
            to.TenacityLv(to.Copy.tenacityLevel - TenacityLv);
            Act = true;
        }
        return true;
    }

    public override bool EffOver()
    {
        to.TenacityLv(to.Copy.tenacityLevel + TenacityLv);
        return true;
    }


}
