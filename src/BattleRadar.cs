/*
 * Picks battle targets for a skill. FindPrimary walks the caster's BOARD.PrimaryTargetID list in
 * order, turning each 1-based ID into an index in the opposing area's MEMBER list, and stores the
 * first living one in skDt.PrimaryTarget. FindSecondary maps a SkillEffectTarget to one search
 * routine. Each routine clears and fills the returned list from either the caster's own area
 * (CurrentArea) or the opposing one (TargetArea). The row, column and behind-one searches read the
 * PrimaryTarget left by an earlier FindPrimary, so that call must come first, while the enemy
 * lowest-HP search writes PrimaryTarget itself.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shared through HxSingleton and holds no fields, so every result lives either in the skDt passed
/// in or in the list returned.
/// </summary>
public class BattleRadar : HxSingleton<BattleRadar>
{
    /// <summary>
    /// Returns true and sets PrimaryTarget to the first living enemy in priority order. It returns
    /// false when the enemy list is null or empty, or when every listed slot is empty or dead.
    /// Example: PrimaryTargetID {2,1,3} checks MEMBER[1], then MEMBER[0], then MEMBER[2].
    /// </summary>
    public bool FindPrimary(skDt logicskdt)
    {
        Ghost SelfNode = logicskdt.SKCaster;

        List<Ghost> Target = logicskdt.SKCaster.TargetArea.MEMBER;

        // An empty area returns before any index is read, leaving PrimaryTarget unchanged.
        if (Target == null || Target.Count <= 0)
        {
            return false;
        }

        for (int i = 0; i < SelfNode.BOARD.PrimaryTargetID.Length; i++)
        {
            // IDs are 1-based, so ID 1 maps to MEMBER[0].
            int TargetIndex = SelfNode.BOARD.PrimaryTargetID[i] - 1;

            if (Target[TargetIndex] != null && Target[TargetIndex].Alive)
            {
                logicskdt.PrimaryTarget = Target[TargetIndex];
                return true;
            }
        }

        // No living candidate was found, so PrimaryTarget keeps whatever value it held before this
        // call.
        return false;
    }

    // 搜尋有哪些目標，回傳集合
    public List<Ghost> FindSecondary(skDt logicskdt, SkillEffectTarget TargetType)
    {
        // ResultReset
        List<Ghost> Target = new List<Ghost>();

        // Each search clears the list and fills it itself. A target type with no case here returns
        // the new list empty.
        switch (TargetType)
        {
            // 1.Primary
            case SkillEffectTarget.Primary:
                SearchPrimaryEnemy(logicskdt, Target);
                break;

            // 2.Self
            case SkillEffectTarget.Self:
                SearchSelf(logicskdt, Target);
                break;

            // 3.Friend_All
            case SkillEffectTarget.Friend_All:
                SearchAllFriend(logicskdt, Target);
                break;

            // 4.Friend_All_But_Self
            case SkillEffectTarget.Friend_All_But_Self:
                Debug.Log("Friend_All_But_Self,not used");
                SearchFriendAllButSelf(logicskdt, Target);
                break;

            // 5.Friend_Lowest_Hp
            case SkillEffectTarget.Friend_Lowest_Hp:
                SearchFriendLowestHp(logicskdt, Target);
                break;

            // 6.Friend_Random_Three
            case SkillEffectTarget.Friend_Random_Three:
                SearchFriendRandomThree(logicskdt, Target);
                break;

            // 7.Enemy_Primary_Behind_One
            case SkillEffectTarget.Enemy_Primary_Behind_One:
                SearchPrimaryBehind(logicskdt, Target);
                break;

            // 8.Enemy_All
            case SkillEffectTarget.Enemy_All:
                SearchAllEnemy(logicskdt, Target);
                break;

            // 9.Enemy_Row
            case SkillEffectTarget.Enemy_Row:
                SearchRowEnemy(logicskdt, Target);
                break;

            // 10.Enemy_Column
            case SkillEffectTarget.Enemy_Column:
                SearchColumnEnemy(logicskdt, Target);
                break;

            // 11.Enemy_Random_Three
            case SkillEffectTarget.Enemy_Random_Three:
                SearchEnemyRandomThree(logicskdt, Target);
                break;

            // 12.Friend_Column
            case SkillEffectTarget.Friend_Column:
                SearchColumnFriend(logicskdt, Target);
                break;

            // 13.Enemy_Highest_DefEnhance
            case SkillEffectTarget.Enemy_Highest_DefEnhance:
                SearchEnemyHighestDefEnhance(logicskdt, Target);
                break;

            // 14.Enemy_Lowest_Hp
            case SkillEffectTarget.Enemy_Lowest_Hp:
                SearchEnemyLowestHp(logicskdt, Target);
                break;
        }


        return Target;
    }



    // 1.Primary
    List<Ghost> SearchPrimaryEnemy(skDt logicskdt, List<Ghost> result)
    {
        // Repeats FindPrimary's priority walk but adds the first living slot to result instead of
        // setting PrimaryTarget, so it does not depend on FindPrimary having run.
        Ghost SelfNode = logicskdt.SKCaster;

        List<Ghost> Target = logicskdt.SKCaster.TargetArea.MEMBER;

        result.Clear();

        for (int i = 0; i < SelfNode.BOARD.PrimaryTargetID.Length; i++)
        {
            int TargetIndex = SelfNode.BOARD.PrimaryTargetID[i] - 1;

            if (Target[TargetIndex] != null && Target[TargetIndex].Alive)
            {
                result.Add(Target[TargetIndex]);
                // Stopping here keeps at most one target.
                break;
            }
        }
       

       
        return result;
    }

    // 2.Self
    List<Ghost> SearchSelf(skDt logicskdt,List<Ghost> result)
    {
        
        // Always exactly one entry, the caster, with no Alive check.
        Ghost SelfNode = logicskdt.SKCaster;
        
        result.Clear();
        result.Add(SelfNode);
        return result;
    }

    // 3.Friend_All
    List<Ghost> SearchAllFriend(skDt logicskdt, List<Ghost> result)
    {
        // Every non-null living member of the caster's own area, caster included, in list order.
        List<Ghost> Friends = logicskdt.SKCaster.CurrentArea.MEMBER;

        result.Clear();
        for (int i = 0; i < Friends.Count; i++)
        {
            if (Friends[i] != null && Friends[i].Alive)
            {
                result.Add(Friends[i]);
            }
        }
        return result;
    }

    // 4.Friend_All_But_Self
    List<Ghost> SearchFriendAllButSelf(skDt logicskdt, List<Ghost> result)
    {
        // Same as Friend_All, except the reference comparison with the caster drops the caster
        // itself.
        Ghost SelfNode = logicskdt.SKCaster;

        List<Ghost> Friends = logicskdt.SKCaster.CurrentArea.MEMBER;
        result.Clear();

        for (int i = 0; i < Friends.Count; i++)
        {
            if (Friends[i] != null && Friends[i] != SelfNode && Friends[i].Alive)
            {
                result.Add(Friends[i]);
            }
        }
        return result;
    }

    // 5.Friend_Lowest_Hp
    List<Ghost> SearchFriendLowestHp(skDt logicskdt, List<Ghost> result)
    {
        // Yields at most one ally, the living member with the smallest share of its base HP. It
        // yields none if no member is alive.
        List<Ghost> Friends = logicskdt.SKCaster.CurrentArea.MEMBER;

        result.Clear();

        // 先以第一隻作為比較標準
        Ghost Lowest = null;

        // 比較剩下的隊員
        for (int i = 0; i < Friends.Count; i++)
        {
            Ghost Current = Friends[i];
            if (Current != null && Current.Alive)
            {
                if (Lowest == null)
                {
                    Lowest = Current;
                }
                else
                {
                    // Compares remaining HP as a fraction of base HP, not raw HP. With 30/100 =
                    // 0.30 against 50/200 = 0.25, the 50-HP member is picked; strict < keeps the
                    // earlier member on a tie.
                    float CurrentShare = (float)Current.Copy.hp / Current.Base.hp;

                    float LowestShare = (float)Lowest.Copy.hp / Lowest.Base.hp;
                    if (CurrentShare < LowestShare)
                    {
                        Lowest = Current;
                    }
                }
            }
        }

        // 把血量最低的在放進來
        if (Lowest != null)
        {
            result.Add(Lowest);
            return result;
        }
        else
            return result;
    }

    // 6.Friend_Random_Three
    List<Ghost> SearchFriendRandomThree(skDt logicskdt, List<Ghost> result)
    {
        // Draws without replacement from the caster's own area, caster included, and returns up to
        // three distinct living allies.
        List<Ghost> Friends = logicskdt.SKCaster.CurrentArea.MEMBER;

        result.Clear();

        // 為了不修改Target 集合，所以又複製了一陣列
        List<Ghost> Candidates = new List<Ghost>();

        // 把回合玩家的方陣存到集合中
        for (int i = 0; i < Friends.Count; i++)
        {
            // Dead members are copied too. They use up a draw but are never added.
            if (Friends[i] != null)
            {
                Candidates.Add(Friends[i]);
            }
        }

        // 隨機挑出3個角色
        bool Busy = true;
        // The loop ends after three living picks, when the pool is empty, or after six draws.
        // Example: if the first four draws hit dead members, at most two living ones are added
        // before the sixth draw ends the loop.
        int Check = 0;
        while (Busy)
        {
            // 隨機抽到一個角色
            int RandomPtr = Random.Range(0, Candidates.Count);
            // Random.Range with int bounds excludes the upper bound. This needs at least one
            // non-null member, or Candidates[0] throws.
            Ghost Target = Candidates[RandomPtr];

            // 把抽到的角色移除
            Candidates.RemoveAt(RandomPtr);

            // 判別角色是否存活
            if (Target.Alive)
            {
                result.Add(Target);

                // 檢查是否達三個人
                if (result.Count >= 3)
                    break;
            }

            // 超過剩餘角色數目
            if (Candidates.Count == 0)
                break;

            // 檢查是不是跑了太久，超過6次自動跳掉
            Check += 1;
            if (Check >= 6)
                break;
        }
        return result;
    }

    // 7.Enemy_Primary_Behind_One
    List<Ghost> SearchPrimaryBehind(skDt logicskdt, List<Ghost> result)
    {
        // Starts from PrimaryTarget and replaces it with a living enemy in the same column whose
        // BOARD.Row is 2. If no such enemy exists, the primary target itself is returned, and the
        // result is empty only when PrimaryTarget is null.
        List<Ghost> Target = logicskdt.SKCaster.TargetArea.MEMBER;

        result.Clear();

        // 為了不修改Target 集合，所以又複製了一陣列
        List<Ghost> Candidates = new List<Ghost>();

        // 把回合玩家的方陣存到集合中
        for (int i = 0; i < Target.Count; i++)
        {
            // Null slots are copied as well; the loop below skips them.
            Candidates.Add(Target[i]);
        }

        // 1.站選中的怪物在前一面，2.在還活著的情況下
        Ghost OldTarget = logicskdt.PrimaryTarget;
        if (OldTarget != null)
        {
            for (int i = 0; i < Candidates.Count; i++)
            {
                if (Candidates[i] != null && Candidates[i].Alive)
                {
                    // If several enemies match, the last one in list order wins, because OldTarget
                    // is overwritten on each match and the column stays the same.
                    if (OldTarget.BOARD.Column == Candidates[i].BOARD.Column && Candidates[i].BOARD.Row == 2)
                    {
                        OldTarget = Candidates[i];
                    }
                }
            }
        }

        // 作為二次攻擊對象
        if (OldTarget != null)
        {
            result.Add(OldTarget);
        }
        return result;
    }

    // 8.Enemy_All
    List<Ghost> SearchAllEnemy(skDt logicskdt, List<Ghost> result)
    {
        List<Ghost> Target = logicskdt.SKCaster.TargetArea.MEMBER;

        result.Clear();
        for (int i = 0; i < Target.Count; i++)
        {
            if (Target[i] != null && Target[i].Alive)
            {
                result.Add(Target[i]);
            }
        }
        return result;
    }

    // 9.Enemy_Row
    List<Ghost> SearchRowEnemy(skDt logicskdt, List<Ghost> result)
    {
        // Returns every living enemy sharing PrimaryTarget's BOARD.Row, including the primary
        // itself when it is alive.
        List<Ghost> Target = logicskdt.SKCaster.TargetArea.MEMBER;

        result.Clear();

        // 為了不修改Target 集合，所以又複製了一陣列
        List<Ghost> Candidates = new List<Ghost>();

        // 把回合玩家的方陣存到集合中
        for (int i = 0; i < Target.Count; i++)
        {
            Candidates.Add(Target[i]);
        }

        // Reads the PrimaryTarget set earlier, for example by FindPrimary. A null primary gives an
        // empty list.
        Ghost OldTarget = logicskdt.PrimaryTarget;

        // 沒有主攻擊對象，直接跳離
        if (OldTarget == null)
        {
            return result;
        }

        for (int i = 0; i < Candidates.Count; i++)
        {
            // 跟主目標同樣列數，並且還存在的狀況下
            if (Candidates[i] != null && Candidates[i].Alive && OldTarget.BOARD.Row == Candidates[i].BOARD.Row)
            {
                result.Add(Candidates[i]);
            }
        }
        return result;
    }

    // 10.Enemy_Column
    List<Ghost> SearchColumnEnemy(skDt logicskdt, List<Ghost> result)
    {
        // Returns every living enemy sharing PrimaryTarget's BOARD.Column, including the primary
        // itself when it is alive.
        List<Ghost> Target = logicskdt.SKCaster.TargetArea.MEMBER;

        result.Clear();

        // 為了不修改Target 集合，所以又複製了一陣列
        List<Ghost> Candidates = new List<Ghost>();

        // 把回合玩家的方陣存到集合中
        for (int i = 0; i < Target.Count; i++)
        {
            Candidates.Add(Target[i]);
        }

        Ghost OldTarget = logicskdt.PrimaryTarget;

        // 沒有主攻擊對象，直接跳離
        if (OldTarget == null)
        {
            return result;
        }

        for (int i = 0; i < Candidates.Count; i++)
        {
            // 跟主目標同樣行數，並且還存在的狀況下
            if (Candidates[i] != null && Candidates[i].Alive && OldTarget.BOARD.Column == Candidates[i].BOARD.Column)
            {
                result.Add(Candidates[i]);
            }
        }
        return result;
    }

    // 11.Enemy_Random_Three
    List<Ghost> SearchEnemyRandomThree(skDt logicskdt, List<Ghost> result)
    {
        // Uses the same draw as Friend_Random_Three but over the opposing area: up to three
        // distinct living enemies from at most six draws.
        List<Ghost> Target = logicskdt.SKCaster.TargetArea.MEMBER;

        result.Clear();

        // 為了不修改Target 集合，所以又複製了一陣列
        List<Ghost> Candidates = new List<Ghost>();

        // 把回合玩家的方陣存到集合中
        for (int i = 0; i < Target.Count; i++)
        {
            if (Target[i] != null)
            {
                Candidates.Add(Target[i]);
            }
        }

        // 隨機挑出3個角色
        bool Busy = true;
        int Check = 0;
        while (Busy)
        {
            // 隨機抽到一個角色
            int RandomPtr = Random.Range(0, Candidates.Count);
            // Random.Range with int bounds excludes the upper bound. This needs at least one
            // non-null member, or Candidates[0] throws.
            Ghost Select = Candidates[RandomPtr];

            // 把抽到的角色移除
            Candidates.RemoveAt(RandomPtr);

            // 判別角色是否存活
            if (Select.Alive)
            {
                result.Add(Select);

                // 檢查是否達三個人
                if (result.Count >= 3)
                    break;
            }

            // 超過剩餘角色數目
            if (Candidates.Count == 0)
                break;

            // 檢查是不是跑了太久，超過6次自動跳掉
            Check += 1;
            if (Check >= 6)
                break;
        }
        return result;
    }

    // 12.Friend_Column
    List<Ghost> SearchColumnFriend(skDt logicskdt, List<Ghost> result)
    {
        // Uses the caster as the reference instead of PrimaryTarget. It lists the living allies in
        // the caster's BOARD.Column, caster included when alive.
        List<Ghost> Target = logicskdt.SKCaster.CurrentArea.MEMBER;

        result.Clear();

        // 為了不修改Target 集合，所以又複製了一陣列
        List<Ghost> Candidates = new List<Ghost>();

        // 把回合玩家的方陣存到集合中
        for (int i = 0; i < Target.Count; i++)
        {
            Candidates.Add(Target[i]);
        }

        Ghost OldTarget = logicskdt.SKCaster;

        // 沒有主攻擊對象，直接跳離
        if (OldTarget == null)
        {
            return result;
        }

        for (int i = 0; i < Candidates.Count; i++)
        {
            // 跟主目標同樣行數，並且還存在的狀況下
            if (Candidates[i] != null && Candidates[i].Alive && OldTarget.BOARD.Column == Candidates[i].BOARD.Column)
            {
                result.Add(Candidates[i]);
            }
        }
        return result;
    }

    // 13.Enemy_Highest_DefEnhance
    List<Ghost> SearchEnemyHighestDefEnhance(skDt logicskdt, List<Ghost> result)
    {
        
        // Compares only the slots named in the caster's PrimaryTargetID, not the whole enemy area.
        // The largest Copy.pi wins, and strict > keeps the earlier-listed slot on a tie. Example:
        // IDs {1,2} with pi 5 and 8 pick MEMBER[1].
        Ghost SelfNode = logicskdt.SKCaster;
        List<Ghost> Target = logicskdt.SKCaster.TargetArea.MEMBER;

        result.Clear();

        Ghost Highest = null;

        for (int i = 0; i < SelfNode.BOARD.PrimaryTargetID.Length; i++)
        {
            int TargetIndex = SelfNode.BOARD.PrimaryTargetID[i] - 1;
            if (Target[TargetIndex] != null && Target[TargetIndex].Alive)
            {
                if (Highest == null)
                {
                    Highest = Target[TargetIndex];
                }
                else if (Target[TargetIndex].Copy.pi > Highest.Copy.pi)
                {
                    Highest = Target[TargetIndex];
                }
            }
        }

        // 把防禦最高的放進來
        if (Highest != null)
        {
            result.Add(Highest);
        }
        return result;
    }

    // 14.Enemy_Lowest_Hp
    List<Ghost> SearchEnemyLowestHp(skDt logicskdt, List<Ghost> result)
    {
        // Applies the same HP-fraction comparison as Friend_Lowest_Hp, here over the enemy area.
        List<Ghost> Target = logicskdt.SKCaster.TargetArea.MEMBER;

        result.Clear();

        // 先以第一隻作為比較標準
        Ghost Lowest = null;

        // 比較剩下的隊員
        for (int i = 0; i < Target.Count; i++)
        {
            Ghost Current = Target[i];

            if (Current != null && Current.Alive)
            {
                if (Lowest == null)
                {
                    Lowest = Current;
                }
                else
                {
                    float CurrentShare = (float)Current.Copy.hp / Current.Base.hp;
                    float LowestShare = (float)Lowest.Copy.hp / Lowest.Base.hp;

                    if (CurrentShare < LowestShare)
                    {
                        Lowest = Current;
                    }
                }
            }
        }

        // 把血量最低的設為主目標並放進來
        if (Lowest != null)
        {
            // Also overwrites PrimaryTarget, so any later row, column or behind-one search on this
            // skDt centres on this enemy.
            logicskdt.PrimaryTarget = Lowest;
            result.Add(Lowest);
            return result;
        }
        else
            return result;
    }
}
