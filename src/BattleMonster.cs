/*
 * Builds the Ghost lists for both sides of a battle from the FightData singleton, and removes
 * their scene objects afterwards. MakeGhost wraps each Fighter, keeping the Fighter as Base and a
 * field copy as Copy; attack data and skills from skDtMaker are then attached. Player ghosts get
 * the party's power, skill and intelligence added to their stats, while enemy ghosts carry these
 * in the Boune_ fields. SearchEnemy is the entry point for enemies: it removes old enemy shells,
 * empties the list and takes the next stored enemy data for the chosen mode.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 战斗中怪兽调度器
/// </summary>
public class BattleMonster : HxSingleton<BattleMonster>
{
    public enum PlayerType
    {
        PVP,
        PVE
    }
  
    private int Wave = 0;

    public BattleParty PLAYER = new BattleParty();
    public BattleParty ENEMY = new BattleParty();

    public void CreatePlayerMonster(PlayerType type)
    {
        Wave = 0;
        // The list is emptied first, so calling this again rebuilds the party rather than
        // appending to it.
        PLAYER.Online();
        FightDataCtrl current=HxSingleton<FightData>.Ins.playerFightDatas;
        if (current == null)
        {
            Debug.LogError("Please : Check Player FightDataCtrl ! ! ");
            return;
        }
        for (int i = 0; i < current.fighters.Count; i++)
        {
            Fighter fighter = current.fighters[i];
            if (fighter != null)
            {
                //将战斗数据创建为Ghost
                Ghost ghost = MakeGhost(fighter);
                // The party bonus goes into both Base and Copy; for example, a current.power of 5
                // on a fighter with strength 20 gives 25 in each.
                ghost.Copy.strength += current.power;
                ghost.Copy.artifice += current.skill;
                ghost.Copy.intelligence += current.intelligence;
                ghost.Base.strength += current.power;
                ghost.Base.artifice += current.skill;
                ghost.Base.intelligence += current.intelligence;
                ghost.MasterLv = GamePlayer.Instance.data.playerLevel;
                ghost.AttackPower = current.doubleAttack;
                ghost.ABILITY.CloseAttack = HxSingleton<skDtMaker>.Ins.LoadAttackDt(ghost);
                ghost.ABILITY.RangeAttack = HxSingleton<skDtMaker>.Ins.LoadAttackDt(ghost);
                if (fighter.allSkills != null)
                    MakeAbility(ghost, fighter.allSkills);
                PLAYER.MEMBER.Add(ghost);

            }
            else
            {
                // A null slot is kept so that member index i still lines up with board i when the
                // area pairs them.
                PLAYER.MEMBER.Add(null);
            }
        }
    }
    /// <summary>
    /// 读取怪物技能
    /// </summary>
    /// <param name="caster"></param>
    /// <param name="skill"></param>
    private void MakeAbility(Ghost caster, List<GameSkillCtrl> skill)
    {
        for (int i = 0; i < skill.Count; i++)
        {
            GameSkillCtrl current = skill[i];
            if (current != null)
            {
                caster.ABILITY.TotalAbility.Add(HxSingleton<skDtMaker>.Ins.LoadSkillDt(caster, current));
            }
            else
            {
                // Null skills also keep their place, since BattleParty reads the skill at index 2
                // as the basic attack.
                caster.ABILITY.TotalAbility.Add(null);
            }
        }
    }

    public bool CreateEnemyPVEMonster()
    {
        FightDataCtrl current = null;
        if (HxSingleton<FightData>.Ins.enemyPVEFightDatas.Count>0)
        {
            // Enemy PVE data is used from the front, one entry per wave; once the list is empty
            // this returns false.
            current = HxSingleton<FightData>.Ins.enemyPVEFightDatas[0];
            HxSingleton<FightData>.Ins.enemyPVEFightDatas.RemoveAt(0);
            AssambleEnemyMonster(current);
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// 创建敌方爬塔
    /// </summary>
    public bool CreateEnemyTowerMonster()
    {
        FightDataCtrl current = null;
        if (HxSingleton<FightData>.Ins.enemyTowerFightDatas != null)
        {
            current = HxSingleton<FightData>.Ins.enemyTowerFightDatas;
            // Tower and PVP data are single entries that are cleared on use. The next wave finds
            // null, SearchEnemy leaves the list empty, and the tower flow declares a win.
            HxSingleton<FightData>.Ins.enemyTowerFightDatas = null;
            AssambleEnemyMonster(current);
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// 创建敌方PVP
    /// </summary>
    public bool CreateEnemyPVPMonster()
    {
        FightDataCtrl current = null;
        if (HxSingleton<FightData>.Ins.enemyPVPFightDatas != null)
        {
            current = HxSingleton<FightData>.Ins.enemyPVPFightDatas;
            HxSingleton<FightData>.Ins.enemyPVPFightDatas = null;
            AssambleEnemyMonster(current);
            return true;
        }
        else
        {
            return false;
        }
    }

    public bool SearchEnemy(PetMaker.TYPE type)
    {
        ClearEnemyMonster();
        ENEMY.Online();
        switch (type)
        {
            case PetMaker.TYPE.PVE:
                CreateEnemyPVEMonster();
                break;
            case PetMaker.TYPE.PVP:
                CreateEnemyPVPMonster();
                break;
            case PetMaker.TYPE.TOWER:
                CreateEnemyTowerMonster();
                break;
        }
        // The Create result is not used; success is judged by list size, so a list made only of
        // null slots still counts as found.
        if (ENEMY.MEMBER.Count > 0)
            return true;
        return false;
    }
    
    /// <summary>
    /// 生成实例
    /// </summary>
    /// <param name="fdc"></param>
    public void AssambleEnemyMonster(FightDataCtrl fdc)
    {
        // The old ghosts are deleted, but the list is not cleared here; SearchEnemy already
        // deleted them and emptied it through Online.
        ClearEnemyMonster();
        for (int i = 0; i < fdc.fighters.Count; i++)
        {
            Fighter fighter = fdc.fighters[i];
            if (fighter != null)
            {
                //将战斗数据创建为Ghost
                Ghost ghost = MakeGhost(fighter);
                // Enemies use fixed level and attack-power values; the party stats are stored
                // separately in the Boune_ fields instead of being added to Base and Copy.
                ghost.MasterLv = 1;
                ghost.AttackPower = 1;
                ghost.Boune_Power = fdc.power;
                ghost.Boune_Skill = fdc.skill;
                ghost.Boune_Intelligence = fdc.intelligence;
                ghost.ABILITY.CloseAttack = HxSingleton<skDtMaker>.Ins.LoadAttackDt(ghost);
                ghost.ABILITY.RangeAttack = HxSingleton<skDtMaker>.Ins.LoadAttackDt(ghost);
                if (fighter.allSkills != null)
                    MakeAbility(ghost, fighter.allSkills);
                ENEMY.MEMBER.Add(ghost);
            }
            else
            {
                ENEMY.MEMBER.Add(null);
            }
        }
    }

    public Ghost MakeGhost(Fighter fighter)
    {
        Ghost ghost = new Ghost();
        ghost.Name = fighter.name;
        ghost.ModName = fighter.monsterName;
        // Base is the Fighter passed in, not a copy. Copy is a separate object, so battle changes
        // to Copy, such as hp, leave Base holding the reference values.
        ghost.Base = fighter;
        ghost.Copy = CopyFighter(ghost.Base);
        return ghost;
    }
    public Fighter CopyFighter(Fighter data)
    {
        // Only the fields listed here are carried over; any other Fighter field, such as curHp or
        // monstType, is not copied into the new Fighter.
        return new Fighter
        {
            FightPower = data.FightPower,
            level = data.level,

            hp = data.hp,
            attack = data.attack,
            pt = data.pt,
            initStar = data.initStar,

            strength = data.strength,
            intelligence = data.intelligence,
            artifice = data.artifice,
            speed = data.speed,
            mr = data.mr,
            pr = data.pr,
            pd = data.pd,
            md = data.md,
            pa = data.pa,
            dodge = data.dodge,
            hit = data.hit,
            wreck = data.wreck,
            block = data.block,
            critical = data.critical,
            tenacity = data.tenacity,

            criticalLevel = data.criticalLevel,
            tenacityLevel = data.tenacityLevel,
            blockLevel = data.blockLevel,
            wreckLevel = data.wreckLevel,
            dodgeLevel = data.dodgeLevel,
            hitLevel = data.hitLevel,

            pe = data.pe,
            pi = data.pi,
            nature = data.nature
        };
    }

    /// <summary>
    /// Deletes each enemy's scene objects but leaves the ghosts in the list; BattleParty.Online is
    /// what empties it.
    /// </summary>
    public void ClearEnemyMonster()
    {
        for(int i=0;i<ENEMY.MEMBER.Count;i++)
        {
            // A shell already gone with the last battle's scene is not deleted again.
            if (ENEMY.MEMBER[i] != null && ENEMY.MEMBER[i].SHELL != null)
            {
                ENEMY.MEMBER[i].Delete();
            }
        }
    }
    public void ClearPlayerMonster()
    {
        // Unlike the enemy cleanup, each non-null player ghost must still have its SHELL, since
        // its hp bar and shadow are hidden before Delete. The list itself is not emptied.
        for (int i = 0; i < PLAYER.MEMBER.Count; i++)
        {
            if (PLAYER.MEMBER[i] != null)
            {
                //关闭血条
                PLAYER.MEMBER[i].SHELL.hpBar.Offline();
                PLAYER.MEMBER[i].SHELL.SHADOW.SetActive(false);
                PLAYER.MEMBER[i].Delete();
               
            }
        }
    }
}
