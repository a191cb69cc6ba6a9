/*
 * Lowers the target's block level by BlockLv once while the effect is active, and EffOver adds it
 * back; the weaken visual is attached on the first check.
 */
using UnityEngine;
using Bowhead.Actor;

// 格挡效果
public class Eff_39 : Eff
{
    // 格挡等级
    public int BlockLv;
    bool Act;

    public Eff_39()
        : base()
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
        // Act limits the cut to the first check: block 9 with BlockLv 4 becomes 5, and EffOver
        // adds 4 to the current level to return it to 9.
        if (Act == false)
        {
            to.BlockLv(to.Copy.blockLevel - BlockLv);
            Act = true;
        }
        return true;
    }

    public override bool EffOver()
    {
        to.BlockLv(to.Copy.blockLevel + BlockLv);
        return true;
    }

}
