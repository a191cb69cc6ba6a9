using UnityEngine;
using Bowhead.Actor;

// 魔术外壳
public class Eff_102 : Eff
{

    public Eff_102()
    {

    }

    public override void Present()
    {
        if (CurrentEffx == null)
        {
            GameObject goEff = HxSingleton<SkillSystem>.Ins.SearchEff("魔术外壳");
            CurrentEffx = goEff.GetComponent<Effx>();
            CurrentEffx.CurrentEff = this;
            CurrentEffx.ActionOn(to.SHELL);
        }
    }

    public override bool CheckFunction()
    {
        int roll = Random.Range(0, 100);
        // Triggers with probability coefficient: 0.3 lets rolls 0 to 29 pass, which is 30 out of
        // 100.
        if (roll < GS_EFF.coefficient * 100f)
        {
            // It removes enhance from the damage value and passes the
            // attacker's pe negated. The attacker must not be null whenever a current damage
            // exists.
            DAMAGE currentDam = to.CurrentDamage;
            Ghost attacker = null;
            if (currentDam != null)
            {
                attacker = to.CurrentDamage.From;
                currentDam.Value -= currentDam.enhance;
                attacker.DamEnhance(-attacker.Copy.pe);
                CurrentEffx.Explow();
            }
        }
        return true;
    }

    public override bool EffOver()
    {
        CurrentEffx.Delete();
        return true;
    }

}
