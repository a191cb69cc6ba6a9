/*
 * Manages skill energy cards with three lists. RegisterCarrySkill creates one Energy per non-null
 * active ability and adds it to SkillEN and to the ghost's SkillEnergy. ENCardReady rebuilds
 * MappingEN from the Active entries of SkillEN. SearchEN draws one at random into PresentENCard,
 * with at most five present at once. EnergyUnPresent, ClearPresent and ShotENDown release or
 * disable cards. Online empties all three lists, so it belongs before registration, followed by
 * ENCardReady and only then SearchEN.
 */
using UnityEngine;
using System.Collections.Generic;

public class ENCardManager : HxSingleton<ENCardManager>
{
    //cell技能能量积累
    public List<Energy> SkillEN = new List<Energy>();
    //记录检查能量卡池OK之后，用来查找引用的集合
    public List<Energy> MappingEN = new List<Energy>();
    //召出的能量卡
    public List<Energy> PresentENCard = new List<Energy>();

    public ENCardManager()
    {
    }

    //注册
    public void Online()
    {
        // Clears the per-ghost SkillEnergy lists of no Ghost, only the manager's own three lists.
        PresentENCard.Clear();
        MappingEN.Clear();
        SkillEN.Clear();
    }

    //角色能量注册
    public void RegisterSkill(Ghost member)
    {
        RegisterCarrySkill(member);
    }


    //注册携带技能(EN)，一次性不回收的spell
    public void RegisterCarrySkill(Ghost member)
    {
        if (member != null)
        {
            for (int i = 0; i < member.ABILITY.ActiveAbility.Count; ++i)
            {
                // Null ability entries are skipped, so the number of energies per ghost can be
                // lower than ActiveAbility.Count.
                skDt SDT = member.ABILITY.ActiveAbility[i];
                if (SDT != null)
                {
                    Energy en = new Energy();
                    en.GHOST = member;
                    en.CurrentSkDt = SDT;
                    // SHELL starts null; ClearPresent and ShotENDown skip a null SHELL.
                    en.SHELL = null;

                    en.Name = SDT.SC.name;
                    en.PetIconStr = member.Base.icon;
                    en.SkillIconStr = SDT.SC.icon;
                    en.Quality = SDT.SC.quality;

                    member.SkillEnergy.Add(en);
                    SkillEN.Add(en);
                }
            }
        }
    }

    //能量卡索引
    public void ENCardReady()
    {
        // MappingEN is rebuilt from scratch. Only Active is checked, so energies currently in
        // PresentENCard are added as well.
        MappingEN.Clear();

        for (int i = 0; i < SkillEN.Count; ++i)
        {
            if (SkillEN[i].Active)
            {
                MappingEN.Add(SkillEN[i]);
            }
        }
    }

    //放出一张能量卡
    public Energy SearchEN()
    {
        Energy ENResult = null;

        if (MappingEN.Count <= 0)
        {
            return null;
        }

        // Once five cards are present, draws return null until one is released.
        if (PresentENCard.Count >= 5)
        {
            return null;
        }
       
        
        // The integer Random.Range excludes its upper bound: a Count of 3 yields 0, 1 or 2.
        int RandomValue = UnityEngine.Random.Range(0, MappingEN.Count);
        ENResult = MappingEN[RandomValue];
        ENResult.isPresent = true;
        // Removing the drawn energy from MappingEN keeps it from being drawn again until
        // ENCardReady rebuilds the list.
        MappingEN.Remove(ENResult);
        PresentENCard.Add(ENResult);
                
        return ENResult;
    }

    //能量型卡池管理
    public void EnergyUnPresent(Energy en)
    {
        // An en that is not in PresentENCard is still marked not present, and Remove then does
        // nothing.
        if (PresentENCard.Count > 0 && en != null)
        {
            en.isPresent = false;
            PresentENCard.Remove(en);
        }
    }

    //清除
    public void ClearPresent()
    {
        // Every presented energy is unmarked and its SHELL cleared before the whole list is
        // emptied.
        for (int i = 0; i < PresentENCard.Count; ++i)
        {
            PresentENCard[i].isPresent = false;

            if (PresentENCard[i].SHELL != null)
            {
                PresentENCard[i].SHELL.Clear();
            }
        }

        PresentENCard.Clear();
    }

    //能量组
    public void ShotENDown(Ghost ghost)
    {
        // Deactivates all of the ghost's energies so later ENCardReady calls skip them, and calls
        // ShotDown on any attached SHELL.
        for (int i = 0; i < ghost.SkillEnergy.Count; ++i)
        {
            Energy en = ghost.SkillEnergy[i];
            en.Active = false;
            en.isPresent = false;
            if (en.SHELL != null)
            {
                en.SHELL.ShotDown();
            }

            // The loop runs backwards so that RemoveAt does not shift an unchecked entry into the
            // index just removed.
            for (int j = MappingEN.Count - 1; j >= 0; --j)
            {
                if (MappingEN[j].GHOST == en.GHOST)
                {
                    MappingEN.RemoveAt(j);
                }
            }
        }
    }

    //锁死该精灵能量
    public void LockENCard(Ghost ghost)
    {
        for (int i = 0; i < ghost.SkillEnergy.Count; ++i)
        {
        }
    }

    //解除锁死的该精灵能量
    public void UnlockENCard(Ghost ghost)
    {
        for (int i = 0; i < ghost.SkillEnergy.Count; ++i)
        {
        }
    }
}
