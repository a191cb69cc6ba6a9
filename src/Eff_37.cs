/*
 * Lowers the target's critical level by CriticlLv once while the effect is active, and EffOver
 * adds it back; the weaken visual is attached on the first check.
 */
using UnityEngine;
using Bowhead.Actor;

// 暴击

public class Eff_37:Eff
{
    // 暴击等级
    public int CriticlLv;
    bool Act;

    public Eff_37():base()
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
        // Act limits the cut to the first check: critical 8 with CriticlLv 3 becomes 5, and
        // EffOver adds 3 to the current level to return it to 8.
        if (Act == false)
        {
            to.CriticlLv(to.Copy.criticalLevel - CriticlLv);
            Act = true;
        }
        return true;
    }

    public override bool EffOver()
    {
        to.CriticlLv(to.Copy.criticalLevel + CriticlLv);
        return true;
    }


}
