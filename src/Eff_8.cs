/*
 * Silence: the first check attaches the silence visual and locks the target's skills, and every
 * check logs Round; EffOver unlocks skills and deletes the visual.
 */
using UnityEngine;
using Bowhead.Actor;

// 沉默

public class Eff_8 : Eff 
{

    public Eff_8() : base()
    {
    
    }

    public override void Present()
    {
        if (CurrentEffx == null)
        {
            GameObject goEff = HxSingleton<SkillSystem>.Ins.SearchEff("沉默");
            CurrentEffx = goEff.GetComponent<Effx>();
            CurrentEffx.ActionOn(to.SHELL);
            // SkillLock sits inside the null check, so it runs once, matching the single
            // SkillUnLock in EffOver.
            to.SkillLock();
        } 
    }

    public override bool CheckFunction()
    {
        Debug.Log("当前沉默回合: " + Round);
        Present();
        return true;
    }

    public override bool EffOver()
    {
        to.SkillUnLock();
        CurrentEffx.Delete();
        return true;
    }

}
