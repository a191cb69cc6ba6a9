/*
 * Base party with virtual member hooks. MemberDown and MemberUseSkill do nothing here, and
 * MemberSkillOver closes the skill arena when a SkillArena instance exists.
 */
using UnityEngine;
public class Party : MonoBehaviour {

    public virtual void MemberDown(Ghost member) {

    }

    public virtual void MemberUseSkill(Ghost member) {

    }
    
    public virtual void MemberSkillOver(Ghost member) {
        if (HxSingleMono<SkillArena>.Ins != null)
        {
            HxSingleMono<SkillArena>.Ins.ArenaDisAppear();
            HxSingleMono<SkillArena>.Ins.StopLookAtTarget();
        }
    }
}
