/*
 * Holds one battle slot: where a monster stands, which way it faces, and which enemy slots it
 * prefers to attack. The preferred target IDs have a one-level backup, so a forced target can be
 * undone. A Ghost is staged in two steps: SetBattleMonster places its shell at once, and
 * WakeUpMonster later shows and wakes it.
 */
using UnityEngine;

public class BattleBoard : MonoBehaviour
{
	/// <summary>
	/// 这个Board属于哪个Board列表
	/// </summary>
	public int ID;
    /// <summary>
    /// 行
    /// </summary>
    public int Row=1;
    /// <summary>
    /// 列
    /// </summary>
    public int Column=1;
    /// <summary>
    /// 限制取向的战斗风格
    /// </summary>
    public BattleStyle STYLE;
	/// <summary>
	/// 优先攻击的位置
	/// </summary>
	public int[] PrimaryTargetID;
    /// <summary>
    /// 备份优先技能
    /// </summary>
    private int[] PrimaryTargetID_BackUp = new int[6];
	/// <summary>
	/// 面向那边
	/// </summary>
	public Transform Dir;
    /// <summary>
    /// 站位上的怪物
    /// </summary>
    public Monster SHELL;
    /// <summary>
    /// Holds the ghost that has been placed but not yet woken; WakeUpMonster clears it, so a second
    /// wake-up call does nothing.
    /// </summary>
    Ghost WakeUpGhost;
    /// <summary>
    /// 备份攻击挑衅ID
    /// </summary>
    public void ChangeTargetID(int targetID)
    {
        // The backup is taken before the overwrite, so ResumeTargetID restores the values from
        // before this change; a second change without a resume backs up the forced values instead.
        BackUpTargetID();
        for (int i = 0; i < PrimaryTargetID.Length; i++)
        {
            this.PrimaryTargetID[i] = targetID;
        }
    }
    /// <summary>
    /// 恢复优先攻击目标
    /// </summary>
    public void ResumeTargetID()
    {
        this.PrimaryTargetID = (int[])this.PrimaryTargetID_BackUp.Clone();
    }
    private void BackUpTargetID()
    {
        for (int i = 0; i < PrimaryTargetID.Length; i++)
        {
            this.PrimaryTargetID_BackUp[i] = PrimaryTargetID[i];
        }
    }
    /// <summary>
    /// 设置怪兽
    /// </summary>
    /// <param name="current"></param>
	public void SetBattleMonster(Ghost current)
    {
        if (current != null)
        {
            this.WakeUpGhost = current;
            this.SHELL = current.SHELL;
            current.BOARD = this;
            current.SHELL.transform.position = this.transform.position;
            current.SHELL.transform.localRotation = this.Dir.localRotation;
        }
    }
    public void WakeUpMonster()
    {
        if (this.WakeUpGhost != null)
        {
            this.WakeUpGhost.SHELL.gameObject.SetActive(true);
            this.WakeUpGhost.WakeUp();
            this.WakeUpGhost = null;
        }
    }
}
