using UnityEngine;

/// <summary>
/// Shared state for the current stage, read and written across fights.
/// </summary>
public class StageData : HxSingleton<StageData>
{
    /// <summary>
    /// 指挥主角行动的信使
    /// </summary>
    public Monster UsingSkill;
    /// <summary>
    /// 抽象状态
    /// </summary>
    public AxFrame FrameAction;
    /// <summary>
    /// 即将死亡的怪物
    /// </summary>
    public Monster DeadCurrent;
    /// <summary>
    /// 替手者
    /// </summary>
    public Ghost AutoSkillPet;
    /// <summary>
    /// 技能显示开关
    /// </summary>
    public bool SkillShow = true;
    /// <summary>
    /// 捕捉宠物的名字
    /// </summary>
    public string CatchPetName = "小志兽";

}
