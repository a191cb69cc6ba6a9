/*
 * Applies the stored damage to the target when it is not null, with no visual.
 */
using UnityEngine;
using Bowhead.Actor;

// 伤害效果
public class Eff_20 : Eff 
{
    public DAMAGE damage;

    public Eff_20() : base()
    {
    
    }

    public override bool CheckFunction()
    {
        if(damage!=null)
        {
            to.TakeDamage(damage);
        }
        return true;
    }


}
