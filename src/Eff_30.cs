/*
 * Each check passes minus twice the target's pi to DefEnhance; the weaken visual is attached on
 * the first check.
 */
using UnityEngine;
using Bowhead.Actor;

/// <summary>
/// 防御脆弱
/// </summary>
public class Eff_30 : Eff 
{
    public Eff_30():base()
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
        // Example: a pi of 10 passes -20, and a negative pi of -5 passes 10.
        to.DefEnhance((-to.Copy.pi * 2));
        return true;
    }
}
