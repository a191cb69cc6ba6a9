using UnityEngine;
using Bowhead.Actor;

/// <summary>
/// 加抗污染
/// </summary>
public class Eff_28 : Eff
{
    public int enhanceFrom;
    public int enhanceTo;
    public Eff_28():base()
    {
    }
	
    public override bool CheckFunction()
    {
        Present();
        // Passes the gap between the configured value and the current pi: pi 10 with enhanceTo 25
        // passes 15. from gets enhanceTo, and to gets enhanceFrom.
        from.DefEnhance(enhanceTo - from.Copy.pi);
        to.DefEnhance(enhanceFrom - to.Copy.pi);
        return true;
    }

    /// <summary>
    /// Visuals attach only to sides that are alive. Each one overwrites CurrentEffx, so only the
    /// last one attached is kept.
    /// </summary>
    public override void Present()
    {
        GameObject goEff = null;
        if (from.Alive)
        {
            goEff = HxSingleton<SkillSystem>.Ins.SearchEff("免伤增强");
            CurrentEffx = goEff.GetComponent<Effx>();
            CurrentEffx.ActionOn(from.SHELL);
        }
        if (to.Alive)
        {
            goEff = HxSingleton<SkillSystem>.Ins.SearchEff("状态削弱");
            CurrentEffx = goEff.GetComponent<Effx>();
            CurrentEffx.ActionOn(to.SHELL);
        }
    }
}
