/*
 * Result records for combat. RESULT holds the source and target Ghost. DAMAGE and HEAL add a type
 * and a float value, and the two enhance classes add an int value.
 */
using UnityEngine;

public class RESULT
{
    public Ghost From;
    public Ghost To;
}

public class DAMAGE : RESULT
{
    public enum TYPE
    {
        Normal = 0,
        Dodge = 1,
        Criticle = 2,             //暴击
        Block = 3,                //格挡
        FeedBack = 4,             //反弹伤害
        Dot = 5,                  //dot伤害
        Immune = 6,               //免疫
    }

    public TYPE type;
    public AudioClip ExplowSound;
    /// <summary>
    /// A float, though LogicHedge truncates it to whole numbers at several stages.
    /// </summary>
    public float Value;
    /// <summary>
    /// SkillAttack stores the attacker's pe here.
    /// </summary>
    public float enhance;
    /// <summary>
    /// Only SkillAttack sets this from the attacker; other damage keeps the default P.
    /// </summary>
    public eCardAttackType CardType = eCardAttackType.P;
}

public class HEAL : RESULT
{
    public enum TYPE
    {
        Normal = 0,
        Draw = 1,               //吸取
        Recovery = 2,           //回复
    }

    public TYPE type;
    public float Value;
}

public class DAMENHANCE : RESULT
{
    public int Value;
}

public class DEFENHANCE : RESULT
{
    public int Value;
}
