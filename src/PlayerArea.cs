/*
 * Manages the player's side of a battle: it builds members through BattleMonster and WorkShop,
 * binds them to board slots and wakes them through a delay queue. It collects each member's round
 * skill and passes skill use to SkillImpaction. MEMBER is walked by index with null slots skipped;
 * member deaths come back here through MemberDown, and the focus methods hide or show member
 * shells.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerArea : Area
{
    public BattleMonster.PlayerType type = BattleMonster.PlayerType.PVE;

    /// <summary>
    /// In the editor, S kills every member and KeypadPlus restores them; EchoSystem.Read is called
    /// every frame, outside that check.
    /// </summary>
    public void Update()
    {
        if (isEditor)
        {
            if (Input.GetKeyDown(KeyCode.S))
            {
                for (int i = 0; i < MEMBER.Count; i++)
                {
                    if (MEMBER[i] != null)
                    {
                        MEMBER[i].Die();
                        MEMBER[i].SHELL.Dead();
                    }
                }
            }

            if (Input.GetKeyDown(KeyCode.KeypadPlus))
            {
                for (int i = 0; i < MEMBER.Count; i++)
                {
                    if (MEMBER[i] != null)
                    {
                        MEMBER[i].Recovery();
                    }
                }
            }
        }

        EchoSystem.Read();
    }

    public void MonsterBorn()
    {
        HxSingleton<BattleMonster>.Ins.CreatePlayerMonster(type);
        // MEMBER is read from BattleMonster only after CreatePlayerMonster has run.
        MEMBER = HxSingleton<BattleMonster>.Ins.PLAYER.MEMBER;

        for (int i = 0; i < MEMBER.Count; i++)
        {
            Ghost mem = MEMBER[i];
            HxSingleton<WorkShop>.Ins.Build(mem);
        }

        // Slots are walked by BOARD.Count but read from MEMBER, so MEMBER needs at least as many
        // entries as BOARD; each member gets this area as its current side and the enemy area as
        // its target.
        for (int i = 0; i < BOARD.Count; i++)
        {
            Ghost mem = MEMBER[i];

            if (mem != null)
            {
                mem.SetAreaIFF(this, HxSingleMono<BattleArea>.Ins.ENEMY);
            }
        }
    }

    public void MonsterLaunch(Evn.Call msg)
    {
        for (int i = 0; i < BOARD.Count; i++)
        {
            // IDs are 1-based: slot 0 gets ID 1, and slot i is bound to MEMBER[i].
            BOARD[i].ID = i + 1;
            BOARD[i].SetBattleMonster(MEMBER[i]);
        }

        // msg is linked to WhenBornOver, which BornOver fires; BornOver is queued last in
        // WakeUpProgress.
        WhenBornOver.TempLink(msg);

        WakeUpProgress();
    }

    public void PVEMode()
    { 
    }

    public void RegisterSkill()
    {
        for (int i = 0; i < MEMBER.Count; i++)
        {
            Ghost mem = MEMBER[i];
            HxSingleton<ENCardManager>.Ins.RegisterSkill(mem);
        }
    }

    private void WakeUpProgress()
    {
        for (int i = 0; i < BOARD.Count; i++)
        {
            // One wake-up per board slot is queued with a 0.2 delay, then BornOver with none.
            EchoSystem.Add(BOARD[i].WakeUpMonster, 0.2f);
        }

        EchoSystem.Add(BornOver, 0f);
    }

    public void PushLine()
    { 
        for (int i = 0; i < MEMBER.Count; i++)
        {
            Ghost mem = MEMBER[i];

            if (mem != null)
            {
                mem.SHELL.MoveToBoard(null);
            }
        }
    }

    public void Recovery()
    {
        for (int i = 0; i < MEMBER.Count; i++)
        {
            if (MEMBER[i] != null)
            {
                MEMBER[i].Recovery();
                MEMBER[i].ClearAllEff();
            }
        }
    }

    private void BornOver()
    {
        WhenBornOver.Go();
    }

    /// <summary>
    /// Each non-null member picks its round skill and links msg to its ActionOver; the returned
    /// list holds just those members in slot order.
    /// </summary>
    public List<Ghost> PVEAction(Evn.Call msg)
    {
        List<Ghost> list = new List<Ghost>();

        for (int i = 0; i < MEMBER.Count; i++)
        {
            Ghost mem = MEMBER[i];

            if (mem != null)
            {
                mem.PVEReady(msg);

                list.Add(mem);
            }
        }
        return list;
    }

    public List<Ghost> PVPAction(Evn.Call msg)
    {
        List<Ghost> list = new List<Ghost>();

        for (int i = 0; i < MEMBER.Count; i++)
        {
            Ghost mem = MEMBER[i];

            if (mem != null)
            {
                mem.PVPReady(msg);

                list.Add(mem);
            }
        }
        return list;
    }

    public override void MemberUseSkill(Ghost Caster, skDt Sk)
    {
        // MemberUseSkillOver is linked to the skill's WhenSkillOverCall before the skill is handed
        // to SkillImpaction.
        Sk.WhenSkillOverCall.TempLink(MemberUseSkillOver);

        HxSingleMono<SkillImpaction>.Ins.PLAYER.UsingSkill(Caster, Sk);
    }

    /// <summary>
    /// Shells are shown again only when the camera is in focus mode, and the camera leaves skill
    /// focus either way.
    /// </summary>
    public override void MemberUseSkillOver()
    {
        if (HxSingleMono<Camera3D>.Ins.UseFocuse)
        {
            FocusOver();
        }

        HxSingleMono<Camera3D>.Ins.SkillFocusOver();
    }

    /// <summary>
    /// WhenMemberDown fires on each death; WhenAllMemberDown fires only when IsAlive reports no one
    /// left.
    /// </summary>
    public override void MemberDown(Ghost member)
    {
        WhenMemberDown.Go();

        HxSingleton<ENCardManager>.Ins.ShotENDown(member);

        if (!IsAlive())
        {
            WhenAllMemberDown.Go();
        }
    }

    /// <summary>
    /// Hides every member shell and then shows only the given one; FocusOver undoes this by showing
    /// all.
    /// </summary>
    public override void FocusMember(Ghost member)
    {
        for (int i = 0; i < MEMBER.Count; i++)
        {
            if (MEMBER[i] != null)
            {
                MEMBER[i].SHELL.gameObject.SetActive(false);
            }
        }

        member.SHELL.gameObject.SetActive(true);
    }

    public override void FocusOver()
    {
        for (int i = 0; i < MEMBER.Count; i++)
        {
            if (MEMBER[i] != null)
            {
                MEMBER[i].SHELL.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Unlike the S key in Update, SHELL is null-checked before Dead is called.
    /// </summary>
    public void AllDead()
    {
        for (int i = 0; i < MEMBER.Count; i++)
        {
            if (MEMBER[i] != null)
            {
                MEMBER[i].Die();

                if (MEMBER[i].SHELL != null)
                {
                    MEMBER[i].SHELL.Dead();
                }
            }
        }
    }
}
