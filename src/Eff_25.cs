/*
 * Mirror effect: when the target's current damage comes from a living attacker, it deals a new
 * Normal damage of value back to that attacker and returns true; otherwise it returns false.
 */
using UnityEngine;
using Bowhead.Actor;

/// <summary>
/// 镜面
/// </summary>
public class Eff_25 : Eff 
{
    public float value;
    public Eff_25():base()
    {
    
    }

    public override void Present()
    {
        if (CurrentEffx == null)
        {
            GameObject goEff = HxSingleton<SkillSystem>.Ins.SearchEff("镜面");
            CurrentEffx = goEff.GetComponent<Effx>();
            CurrentEffx.ActionOn(to.SHELL);
        }
    }

    public override bool CheckFunction()
    {
        Present();
        // From is read through to.CurrentDamage, so a current damage must exist when this runs.
        Ghost From = to.CurrentDamage.From;
        if (From != null && From.Alive == true)
        {
            CurrentEffx.Explow();
            // The reflected amount is the fixed value field, not the incoming damage: a value of
            // 30 hits the attacker for 30 whatever it dealt.
            DAMAGE damage = new DAMAGE();
            damage.type = DAMAGE.TYPE.Normal;
            damage.Value = value;
            From.TakeDamage(damage);
            return true;
        }
        return false;

    }
}
