/*
 * Raises the target's tenacity level by tenacityLv once while the effect is active, and takes the
 * same amount off when it ends; the strengthen visual is attached on the first check.
 */
using UnityEngine;
using Bowhead.Actor;

// 顽强

public class Eff_10:Eff
{

    // 顽强等级
    public int tenacityLv;
    bool Act;

    public Eff_10()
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
        // Act keeps the raise to one time even though CheckFunction runs on every check: level 3
        // with tenacityLv 2 becomes 5, and EffOver brings it back to 3.
        if (Act == false)
        {
            to.TenacityLv(to.Copy.tenacityLevel + tenacityLv);
            Act = true;
        }
        return true;
    }

    public override bool EffOver()
    {
        to.TenacityLv(to.Copy.tenacityLevel - tenacityLv);
        CurrentEffx.Delete();
        return true;
    }


}
