/*
 * Computes DAMAGE for normal hits, skill hits and feedback. NormalAttack and SkillAttack store
 * attacker, defender and skill effect in fields that every helper reads, so those fields must be
 * set before any helper runs. Both then compute a base value and clamp it at 0. CheckSpecial rolls
 * dodge, critical or block, CheckBonus applies attack power and the nature multiplier, and
 * CheckLeftHp caps the result at the defender's hp. FeedBack instead caps a given value so the
 * target keeps at least 1 hp.
 */
using UnityEngine;

public class LogicHedge : HxSingleton<LogicHedge>
{
    Ghost ATT;
    Ghost DEF;
    GameSkillEffectCtrl GS_EFF;

    public DAMAGE NormalAttack(Ghost att, Ghost def)
    {
        ATT = att;
        DEF = def;

        DAMAGE dam = new DAMAGE();
        dam.From = ATT;
        dam.To = def;

        // Penetration factor × attack × (1 − reduction) × growth × correction, plus the pe − pi
        // difference. That difference is scaled up by SkillCorrect when positive and down when
        // negative: with SkillCorrect 0.2, pe 30 and pi 10 add 20 × 1.2 = 24, while pe 10 and pi
        // 30 add −20 × 0.8 = −16.
        dam.Value = (int)((1 + AttPenetra()) * ATT.Base.attack * (1 - DefReduce()) * AttGrowth() * AttCorrect() + (ATT.Copy.pe - DEF.Copy.pi) * ((ATT.Copy.pe - DEF.Copy.pi > 0) ? (1 + SkillCorrect()) : (1 - SkillCorrect())));
        
        // A large negative pe − pi term can push the total below zero; such hits become 0 damage.
        if(dam.Value < 0)
        {
            dam.Value = 0;
        }

        CheckSpecial(dam);
        CheckBonus(dam);
        CheckLeftHp(dam);
        
        return dam;
    }

    public DAMAGE SkillAttack(Ghost att, Ghost def, GameSkillEffectCtrl gs_eff)
    {
        ATT = att;
        DEF = def;
        GS_EFF = gs_eff;

        DAMAGE dam = new DAMAGE();
        dam.From = ATT;
        dam.To = def;

        dam.CardType = att.Base.attackType;
        // Skill hit. The pe − pi term is added here; CheckEnhance records pe.
        dam.Value = (int)(((1 + AttPenetra()) * (SkillBaseDamage() * (1 + SkillCorrect()) + (ATT.Copy.pe - DEF.Copy.pi) * ((ATT.Copy.pe - DEF.Copy.pi > 0) ? (1 + SkillCorrect()) : (1 - SkillCorrect())))));

        // dam.type is still its default Normal at this point, so enhance is recorded before
        // CheckSpecial rolls.
        CheckEnhance(dam);
        if (dam.Value <= 0)
        {
            dam.Value = 0;
        }
        CheckSpecial(dam);
        CheckBonus(dam);
        CheckLeftHp(dam);
        return dam;
    }

    public DAMAGE FeedBack(Ghost Target,float Value)
    {
        DAMAGE dam = new DAMAGE();
        // Leaves the target at least 1 hp: hp 50 and Value 80 give 49. From and To stay unset.
        if (Value >= Target.Copy.hp)
        {
            dam.Value = Target.Copy.hp -1;
        }
        else
        {
            dam.Value = Value;
        }

        return dam;
    }

    //给出浮动
    private void CheckSpecial(DAMAGE dam)
    {
        // The roll falls in [0, 1000) and is checked against cumulative bands. With dodge 0.1,
        // critical 0.2 and block 0.1, a roll under 100 dodges, under 300 is critical, under 400 is
        // blocked, and anything else is normal.
        float roll = UnityEngine.Random.Range(0f, 1000f);

        //防止闪避
        if (DEF.AttackKey > 0)
        {
            // A positive AttackKey on the defender forces a normal hit, so the roll has no effect.
            dam.type = DAMAGE.TYPE.Normal;
        }
        //闪避
        else if (roll < AttDodge() * 1000)
        {            
            dam.type = DAMAGE.TYPE.Dodge;
            dam.Value = 0;
        }

        
        //暴击
        else if (roll < (AttDodge() +AttCritical()) * 1000)
        {
            dam.type = DAMAGE.TYPE.Criticle;

            // Critical ×1.5 and block ×0.5 are not truncated here; CheckBonus truncates
            // afterwards.
            dam.Value = dam.Value * 1.5f;
        }

        
        //格挡
        else if (roll < (AttDodge() + AttCritical() + AttBlock()) * 1000)
        {
            dam.type = DAMAGE.TYPE.Block;
            dam.Value *= 0.5f;
        }
        
        else 
        {
            dam.type = DAMAGE.TYPE.Normal;
        }
    }

    public void CheckLeftHp(DAMAGE dam)
    {
        // Runs after CheckBonus, so this cap at the defender's current hp is final.
        if (DEF.Copy.hp < dam.Value)
        {
            dam.Value = DEF.Copy.hp;
        }
    }

    //技能强度加成
    public void CheckBonus(DAMAGE dam)
    {
        // Example: 100 × AttackPower 1 × nature 1.2 = 120, truncated to an int.
        dam.Value = (int)(dam.Value * ATT.AttackPower * CheckNatureBonus());
    }

    private void CheckEnhance(DAMAGE dam)
    {
        if (dam.type != DAMAGE.TYPE.Dodge)
        {
            dam.enhance = ATT.Copy.pe;
            if (dam.Value < 0)
            {
                dam.Value = 0;
            }
        }
    }

    //攻防计算：
    private float AttPenetra()                 //攻击穿透
    {
        // Both types use the attacker's pt, against pd for P or md for M, scaled by the defender's
        // star. Example: pt 300, pd 100 and star 4 give 200/500 = 0.4; the low-level branch gives
        // 200/110 ≈ 1.82, which is clamped to 0.8.
        float Value = 0;
        switch (ATT.Base.attackType)
        {
            case eCardAttackType.P:
                // For low-level masters against targets under star 13, a smaller divisor, 22 per
                // star plus 22, makes penetration stronger.
                if (ATT.MasterLv < 29 && DEF.Base.initStar < 13)
                {
                    Value = (ATT.Copy.pt - DEF.Copy.pd) / (22f * DEF.Base.initStar + 22f);
                }
                else
                {
                    Value = (ATT.Copy.pt - DEF.Copy.pd) / (100f * DEF.Base.initStar + 100f);
                }
                break;

            case eCardAttackType.M:
                if (ATT.MasterLv < 29 && DEF.Base.initStar < 13)
                {
                    Value = (ATT.Copy.pt - DEF.Copy.md) / (22f * DEF.Base.initStar + 22f);
                }
                else
                {
                    Value = (ATT.Copy.pt - DEF.Copy.md) / (100f * DEF.Base.initStar + 100f);
                }
                break;
        }

        if (Value > 0.8f)
        {
            Value = 0.8f;
        }
        if (Value < -0.8f)
        {
            Value = -0.8f;
        }

        return Value;
    }

    public float DefReduce()                   //防御力削减
    {
        float Value = 0;

        switch (ATT.Base.attackType)
        {
            case eCardAttackType.P:
                // The attacker's star and 2000 sit in the divisor, so a non-negative pr gives a
                // value in [0, 1). Example: pr 500 and star 5 give 500/3000 ≈ 0.167.
                Value = DEF.Base.pr / (100f * ATT.Base.initStar + 2000f + DEF.Base.pr);
                break;
            case eCardAttackType.M:
                Value = DEF.Base.mr / (100f * ATT.Base.initStar + 2000f + DEF.Base.mr);
                break;
        }

        return Value;
    }

    public float AttGrowth()                  //攻击成长
    {
        // Example: pa 2500 against star 5 gives 2500/2500 = 1.0.
        return ATT.Base.pa / (DEF.Base.initStar * 100f + 2000f);
    }

    public float SkGrowth()                                //技能成长
    {
        // Same divisor as AttGrowth but uses ma; only M skills scale currentDamage by it.
        return ATT.Base.ma / (DEF.Base.initStar * 100f + 2000f);
    }

    public float AttCorrect()                 //攻击修正
    {
        float Value = 0;
        switch (ATT.Base.attackType)
        {
            case eCardAttackType.P:
                // Equal stats give 1; each point of difference moves it by 0.01. The result is
                // clamped to [0.15, 1.85].
                Value = (ATT.Base.strength - DEF.Base.strength + 100f) / 100f;
                break;
            case eCardAttackType.M:
                Value = (ATT.Base.intelligence - DEF.Base.intelligence + 100f) / 100f;
                break;
        }

        if (Value > 1.85f)
        {
            Value = 1.85f;
        }
        if (Value < 0.15f)
        {
            Value = 0.15f;
        }

        return Value;
    }

    public float AttDodge()                       //攻击闪避概率
    {
        // Value is the hit chance, clamped to [0.55, 1], and 1 − Value is returned as the dodge
        // chance. The dodge chance therefore lies in [0, 0.45]: a raw 0.3 becomes 0.55 and gives
        // 0.45.
        float Value = ATT.Copy.hitLevel / (10f * DEF.Base.initStar + 10f) - DEF.Copy.dodgeLevel / (10f * ATT.Base.initStar + 10f) + (ATT.Base.hit - DEF.Copy.dodge) / 100f;

        if (Value > 1)
        {
            Value = 1;
        }
        if (Value < 0.55f)
        {
            Value = 0.55f;
        }

        if (Value < 0)
        {
            Value = 0;
        }

        return 1 - Value;
    }

    public float AttCritical()                 //攻击暴击概率
    {
        // Clamped to [0, 1] on its own. In CheckSpecial, dodge plus critical over 1 leaves no room
        // for a block; for example 0.45 + 0.6 makes the block band unreachable.
        float Value = ATT.Copy.criticalLevel / (10f * DEF.Base.initStar + 10f) - DEF.Copy.tenacityLevel / (10f * ATT.Base.initStar + 10f) + (ATT.Base.critical - DEF.Copy.tenacity) / 100f;

        if (Value > 1)
        {
            Value = 1;
        }
        if (Value < 0)                      //for future 有可能出现负概率
        {
            Value = 0;
        }

        return Value;
    }

    public float AttBlock()                      //被攻击时的格挡概率
    {
        // Worked from the defender's side: its block stats minus the attacker's wreck stats.
        float Value = DEF.Copy.blockLevel / (10f * ATT.Base.initStar + 10f) - ATT.Copy.wreckLevel / (10f * DEF.Base.initStar + 10f) + (DEF.Base.block - ATT.Base.wreck) / 100f;

        if (Value > 1)
        {
            Value = 1;
        }
        if (Value < 0)
        {
            Value = 0;
        }

        return Value;
    }

    private float CheckNatureBonus()
    {
        float Value = 1.0f;

        // The two checks are independent; if both match, the bonus is 1.2 × 0.8 = 0.96.
        if (ATT.Base.beatNature == DEF.Base.nature)
        {
            Value *= 1.2f;
        }

        if (ATT.Base.beBeatNature == DEF.Base.nature)
        {
            Value *= 0.8f;
        }

        return Value;
    }


    //技能部分：
    public float SkillBaseDamage()                        //技能基伤计算
    {
        float Value = 0;

        switch(ATT.Base.attackType)
        {
            case eCardAttackType.P:
                // GS_EFF is only set by SkillAttack, so this depends on a skill call. For P,
                // currentDamage is added unscaled, while M scales it by SkGrowth.
                Value = GS_EFF.currentDamage + GS_EFF.coefficient * ATT.Base.attack * (1 - DefReduce()) * AttGrowth();
                break;
            case eCardAttackType.M:
                Value = GS_EFF.currentDamage * SkGrowth() + GS_EFF.coefficient * ATT.Base.attack * (1 - DefReduce()) * AttGrowth();
                break;
        }

        return Value;
    }
    public float SkillCorrect()                    //技能修正
    {
        // Clamped to ±0.85. Both NormalAttack and SkillAttack use it for the pe − pi term.
        float Value = (ATT.Base.artifice - DEF.Base.artifice) / 100f;

        if (Value > 0.85f)
        {
            Value = 0.85f;
        }
        if (Value < -0.85f)
        {
            Value = -0.85f;
        }

        return Value;
    }
}
