/*
 * Lock effect: the first check attaches the visual named by GS_EFF.buffid and locks both attacks
 * and skills on the target; EffOver unlocks both and deletes the visual.
 */
using UnityEngine;
using Bowhead.Actor;
// 状态锁定 --- 攻击或技能

public class Eff_3:Eff
{

    public Eff_3()
    {
    
    }

    public override void Present()
    {
        if (CurrentEffx == null)
        {
            GameObject goEff = HxSingleton<SkillSystem>.Ins.SearchEff(GS_EFF.buffid);
            CurrentEffx = goEff.GetComponent<Effx>();
            CurrentEffx.ActionOn(to.SHELL);
            // The locks sit inside the null check, so they are applied once, matching the single
            // unlock in EffOver.
            to.AttackLock();
            to.SkillLock();
        }
    }

    public override bool CheckFunction()
    {
        Present();
        return true;
    }

    public override bool EffOver()
    {
        to.AttackUnLock();
        to.SkillUnLock();
        CurrentEffx.Delete();
        return true;
    }




}
