using UnityEngine;

/// <summary>
/// 初始创角步骤流程基类
/// </summary>
public class CreatRoleStepBase : MonoBehaviour
{
    public enum DialogueType
    {
        NULLTYPE,
        H8000,
        H8001,
        H8002,
        H8003,
        H8004
    }

    public CreatRoleStepBase NextStep;  //下一步
    public DialogueType Dtype;          //对话类型
    public bool isBeginDialogue;        //是否有开场对话
    //本步骤是否完成，true时进入下一步骤
    [HideInInspector]
    public bool isOver;

    /// <summary>
    /// 离开本步骤，进入下一步骤
    /// </summary>
    public void GoNextStep()
    {
        // Cleanup of this step always runs before the next step's setup, so shared scene objects
        // are released before they are taken again.
        DoBeforeLeaving();

        // A null NextStep marks the last step; leaving it only runs cleanup.
        if (NextStep != null)
        {
            NextStep.DoBeforeEntering();
        }
    }

    /// <summary>
    /// 进入本步骤准备工作
    /// </summary>
    public virtual void DoBeforeEntering()
    {
        // Re-entering a step clears the flag, otherwise the system would skip straight past it on
        // the next frame.
        isOver = false;
    }

    /// <summary>
    /// 离开本步骤清理步骤
    /// </summary>
    public virtual void DoBeforeLeaving()
    {
    }

    /// <summary>
    /// 鼠标点击对话框继续下一步
    /// </summary>
    public virtual void OverDialogue()
    {
    }

    /// <summary>
    /// 相机背景动画和对话窗动画等更新
    /// </summary>
    public virtual void Act()
    {
    }
}
