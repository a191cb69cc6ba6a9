using UnityEngine;
using Bowhead.Actor;
using System.Collections.Generic;

/// <summary>
/// 效果类Effect集合
/// </summary>
public class Fc
{

    /// <summary>
    /// 技能变量
    /// </summary>
    public skDt LogicSKDT;

    public Ghost GHOST;

    /// <summary>
    /// 选项卡数据
    /// </summary>
    public GameSkillEffectCtrl GS_EFF;

    public SkillEffectTarget TargetType;

    /// <summary>
    /// 基本效果值
    /// </summary>
    public float FcValue;

    /// <summary>
    /// 伤害系数
    /// </summary>
    public float Coefficient;

    /// <summary>
    /// 效果持续回合数
    /// </summary>
    public int Round = 1;

    /// <summary>
    /// 技能最终将执行的效果
    /// </summary>
    public List<Eff> ExpectEffect = new List<Eff>();

    public Fc() { }


    /// <summary>
    /// 加载额外效果
    /// </summary>
    public void Load(GameSkillEffectCtrl gs_eff)
    {
        // Round takes fc_duration, which replaces the default of 1. FcValue takes currentDamage,
        // and Coefficient takes coefficient.
        GS_EFF = gs_eff;
        TargetType = gs_eff.targetType;
        Round = gs_eff.fc_duration;
        FcValue = gs_eff.currentDamage;
        Coefficient = gs_eff.coefficient;
    }

    public virtual void Go()
    {
        // 执行具体效果
        // 伤害，治疗，或者其他效果
    }

    public virtual void RoundGrowth()
    {
        // 回合增长的效果
    }

    /// <summary>
    /// 保存效果
    /// </summary>
    /// <param name="eff"></param>
    public void SaveEff(Eff eff)
    {
        // Effects accumulate until Reset is called. Duplicate entries are kept.
        ExpectEffect.Add(eff);
    }

    /// <summary>
    ///  搜索额外的目标
    /// </summary>
    public void SearchThirdlyTarget()
    {
        // Overwrites ThirdlyTarget with the radar result for TargetType. LogicSKDT must be set
        // before this call.
        LogicSKDT.ThirdlyTarget = HxSingleton<BattleRadar>.Ins.FindSecondary(LogicSKDT, TargetType);
    }

    public void Reset()
    {
        ExpectEffect.Clear();
    }

    /// <summary>
    /// Saves a new T from the caster on each target of TargetType, under the trigger, and returns them.
    /// </summary>
    public List<T> SaveEffOnTargets<T>(Eff.TRIGGER trigger) where T : Eff, new()
    {
        HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
        SearchThirdlyTarget();
        List<T> effs = new List<T>();
        for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
        {
            T eff = new T();
            eff.from = LogicSKDT.SKCaster;
            eff.to = LogicSKDT.ThirdlyTarget[i];
            eff.GS_EFF = GS_EFF;
            eff.Trigger = trigger;
            SaveEff(eff);
            effs.Add(eff);
        }
        return effs;
    }
}

/// <summary>
/// 普通一次性攻击
/// </summary>
public class Fc_0 : Fc
{


    public Fc_0() : base() { }

    /// <summary>
    /// 攻击效果
    /// </summary>
    public override void Go()
    {
        OnsetEff();
    }

    /// <summary>
    /// 发生效果
    /// </summary>
    public void OnsetEff()
    {
        // Clears saved effects first, so that repeated Go calls do not keep effects from earlier
        // runs.
        Reset();
        for (int i = 0; i < LogicSKDT.SecondryTarget.Count; i++)
        {
            // 当前施法选择的目标
            Ghost CurrentTarget = LogicSKDT.SecondryTarget[i];
            // Null targets are skipped, and no effect is saved for them.
            if (CurrentTarget != null)
            {
                DAMAGE damage = HxSingleton<LogicHedge>.Ins.NormalAttack(LogicSKDT.SKCaster, CurrentTarget);
                Eff_0 eff_0 = new Eff_0();
                eff_0.from = LogicSKDT.SKCaster;
                eff_0.to = CurrentTarget;
                // Clears the hit sound on this damage. Each saved effect fires on the Function
                // trigger.
                damage.ExplowSound = null;
                eff_0.Trigger = Eff.TRIGGER.Function;
                eff_0.damage = damage;
                SaveEff(eff_0);
            }
        }
    }
}
