/*
 * Calculus copies its arguments into fields that the helper methods read, then computes one heal.
 * The formula is (currentDamage + coefficient × target hp) × (1 + HealCorrect) × (1 + DefCorrect),
 * truncated to an int.
 */
using UnityEngine;

public class LogicHeal : HxSingleton<LogicHeal>
{
    Ghost From;
    GameSkillEffectCtrl GS_EFF;
    Ghost To;
    Ghost BaseOn;

    public HEAL Calculus(Ghost from,Ghost to,Ghost baseon,GameSkillEffectCtrl gs_eff)
    {
        From = from;
        GS_EFF = gs_eff;
        To = to;
        BaseOn = baseon;
        HEAL Result = new HEAL();
        Result.type = HEAL.TYPE.Normal;

        // Example: currentDamage 100, coefficient 0.1 and hp 1000 give 200. An artifice lead of 50
        // gives 0.5, and md 100 against initStar 1 gives 100/200 = 0.5. The result is 200 × 1.5 ×
        // 1.5 = 450.
        Result.Value = (int)((CurrentHeal()) * (1 + HealCorrect()) * (1 + DefCorrect()));

        return Result;
    }

    float CurrentHeal()
    {
        return GS_EFF.currentDamage + GS_EFF.coefficient * To.Base.hp;
    }
    float HealCorrect()                            //治疗修正
    {
        // Clamped to between -0.85 and 1.85, so the factor 1 + Value stays between 0.15 and 2.85.
        float Value = (From.Base.artifice - BaseOn.Base.artifice) / 100f;

        if (Value >= 1.85f)
        {
            Value = 1.85f;
        }
        if (Value <= -0.85f)
        {
            Value = -0.85f;
        }

        return Value;
    }

    float DefCorrect()                           //防御力修正
    {
        float Value = 0;
        // Uses the healer's md or pd against the target's star. Any other attack type leaves the
        // correction at 0.
        switch (From.Base.attackType)
        {
            case eCardAttackType.M:
                Value = (From.Base.md / (100f * To.Base.initStar + 100f));
                break;
            case eCardAttackType.P:
                Value = (From.Base.pd / (100f * To.Base.initStar + 100f));
                break;
        }

        return Value;
    }
}
