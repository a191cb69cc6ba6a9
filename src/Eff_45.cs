/*
 * Each check applies heal to the target when heal is not null, with no visual.
 */
using UnityEngine;
using Bowhead.Actor;
/// <summary>
/// 大招--恢复
/// </summary>
public class Eff_45 : Eff 
{
    public HEAL heal;
    public Eff_45():base()
    {
    
    }

    public override bool CheckFunction()
    {
        if (heal != null)
        {
            to.TakeHeal(heal);
        }
        return true;
    }
}
