/*
 * Each check passes enhance to the target's DamEnhance, skipping the call when enhance is zero.
 */
using UnityEngine;
using Bowhead.Actor;

/// <summary>
/// 大招--好运
/// </summary>
public class Eff_44 : Eff 
{

    public int enhance;

    public Eff_44()
        : base()
    {
    
    }

    public override bool CheckFunction()
    {
        if (enhance != 0)
        {
            to.DamEnhance(enhance);
        }
        return true;
    }
}
