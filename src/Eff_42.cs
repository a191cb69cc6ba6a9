/*
 * Aura damage: each check applies damage to the target when it is not null, with no visual.
 */
using UnityEngine;
using Bowhead.Actor;

/// <summary>
/// 光环伤害
/// </summary>
public class Eff_42 : Eff 
{

    public DAMAGE damage;

    public Eff_42():base()
    {
    
    
    }

    public override bool CheckFunction()
    {
        
        if (damage != null)
        {
           
            to.TakeDamage(damage);
        }
        return true;
    }

}
