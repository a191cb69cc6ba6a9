/*
 * Raises the target's block level by BlockLv once while the effect is active, and EffOver takes it
 * back off; the strengthen visual is attached on the first check.
 */
using UnityEngine;
using Bowhead.Actor;

// 格挡效果
public class Eff_13 : Eff
{
    // 格挡等级
    public int BlockLv;
    bool Act;

    public Eff_13()
        : base()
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
        // Act makes the raise happen on the first check only: block 6 with BlockLv 2 becomes 8,
        // and EffOver subtracts 2 from the current level to return it to 6.
        if (Act == false)
        {
            to.BlockLv(to.Copy.blockLevel + BlockLv);
            Act = true;
        }
        return true;
    }

    public override bool EffOver()
    {
        to.BlockLv(to.Copy.blockLevel - BlockLv);
        return true;
    }

}
