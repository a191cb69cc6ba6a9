/*
 * Raises the target's critical level by CriticlLv once while the effect is active, and EffOver
 * removes the same amount; the strengthen visual is attached on the first check.
 */
using UnityEngine;
using Bowhead.Actor;

// 暴击

public class Eff_11:Eff
{
    // 暴击等级
    public int CriticlLv;
    bool Act;

    public Eff_11():base()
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
        // Act limits the raise to the first check: level 4 with CriticlLv 3 becomes 7, and EffOver
        // returns it to 4 if nothing else changed it meanwhile.
        if (Act == false)
        {
            to.CriticlLv(to.Copy.criticalLevel + CriticlLv);
            Act = true;
        }
        return true;
    }

    public override bool EffOver()
    {
        to.CriticlLv(to.Copy.criticalLevel - CriticlLv);
        return true;
    }


}
