using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Base for one side of the field. The subclass decides what its members do when they use a skill,
/// go down or are all down.
/// </summary>
public class Area : MonoBehaviour
{
    /// <summary>
    /// 所属的队伍
    /// </summary>
    public BattleParty PARTY;
	/// <summary>
	/// 站位列表
	/// </summary>
	public List<BattleBoard> BOARD=new List<BattleBoard>();
    /// <summary>
    /// 成员列表
    /// </summary>
    public List<Ghost> MEMBER = new List<Ghost>();
	/// <summary>
	/// 自己施法的原点
	/// </summary>
	public Transform SelfCenter;
	/// <summary>
	/// 原地施法的原点
	/// </summary>
	public Transform Center;
	/// <summary>
	/// 面向施法的原点
	/// </summary>
	public Transform TargetCenter;

	/// <summary>
	/// 定时系统
	/// </summary>
	public Echo EchoSystem = new Echo(Echo.THREAD.Single);
	/// <summary>
	/// 当出生完毕的时候
	/// </summary>
	public Evn WhenBornOver = new Evn();
    /// <summary>
    /// 当成员死亡，引发事件
    /// </summary>
    public Evn WhenMemberDown = new Evn();
    /// <summary>
    /// 当成员全部死亡时，引发事件
    /// </summary>
    public Evn WhenAllMemberDown = new Evn();
	/// <summary>
	/// 当前是编辑器吗？
	/// </summary>
	public bool isEditor = false;
	/// <summary>
	/// isEditor gates the debug keys in the subclasses.
	/// </summary>
	void Awake()
	{
		if (Application.isEditor)
		{
			isEditor = true;
		}
		else
		{
			isEditor = false;
		}
	}
    public virtual void MemberDown(Ghost member){}
	public virtual void MemberUseSkill(Ghost member,skDt Current){}
	public virtual void MemberUseSkillOver(){ }
	public virtual void MemberUseSkillOver(Ghost member) { }
	public virtual void MemberAllDown() { }
	public virtual void FocusMember(Ghost member) { }
	public virtual void FocusOver() { }
    /// <summary>
    /// Empty slots and dead members are skipped; an empty member list counts as not alive.
    /// </summary>
    public virtual bool IsAlive()
	{
		for(int i=0;i<MEMBER.Count;i++)
		{
			if (MEMBER[i] != null)
			{
				if (MEMBER[i].Alive)
					return true;
			}
		}
        return false;
	}

}
