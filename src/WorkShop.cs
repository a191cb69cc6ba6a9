/*
 * Assembles a battle monster for a Ghost. Build loads its shell, then attaches a body, shadow, HP
 * bar, close and range attacks, and ability objects, all hung off the shell. Every later step
 * reads current.SHELL, so LoadMonsterShell has to run first and the calls must keep this order. A
 * null ghost is ignored.
 */
using UnityEngine;

public class WorkShop : HxSingleton<WorkShop>
{


    public void Build(Ghost ghost)
    {
        if (ghost != null)
        {
            //初始化
            //1.外壳
            LoadMonsterShell(ghost);
            //2.身体
            LoadMonsterBody(ghost);
            //3.影子
            LoadMonsterShadow(ghost);
            //4.头顶信息
            LoadMonsterBattleInfo(ghost);
            //5.近身攻击
            LoadMonsterCloseAttack(ghost);
            //6.远身攻击
            LoadMonsterRangeAttack(ghost);
            //7.技能表现
            LoadAbilityShell(ghost);
        }
    }

    void LoadMonsterShell(Ghost current)
    {
        GameObject Go = HxIO.Ins.LoadPetShell(current.ModName);
        // The shell is left inactive after loading, and nothing in Build activates it.
        Go.SetActive(false);

        current.SHELL = Go.GetComponent<Monster>();
        // Back-reference from the Monster to its Ghost, set before any other part is attached.
        current.SHELL.GHOST = current;
    }

    /// <summary>
    /// 加载怪物身体
    /// </summary>
    void LoadMonsterBody(Ghost current)
    {
       
        GameObject Go = HxIO.Ins.LoadPet(current.ModName);
        // The body is parented to StepAnchor, placed on it with identity local rotation, and
        // registered as BodyMod before BODY.Check runs.
        Go.transform.parent = current.SHELL.CHARFRAME.StepAnchor;
        Go.transform.position = current.SHELL.CHARFRAME.StepAnchor.position;
        Go.transform.localRotation = Quaternion.identity;
        current.SHELL.BODY.BodyMod = Go;
        current.SHELL.BODY.Check();
    }

    /// <summary>
    /// 加载影子
    /// </summary> 
    void LoadMonsterShadow(Ghost current)
    {

        current.SHELL.SHADOW = HxIO.Ins.LoadFootGo("Shadow");
        current.SHELL.SHADOW.transform.parent = current.SHELL.BODYFRAME.transform;
        // The shadow sits at the origin of BODYFRAME rather than StepAnchor.
        current.SHELL.SHADOW.transform.localPosition = Vector3.zero;
       
    }

    void LoadMonsterBattleInfo(Ghost current)
    {
        current.SHELL.hpBar = PetInfoLayer.Ins.HPLock(current);
        current.SHELL.hpBar.LockTarget = current.SHELL.CHARFRAME.HeadUp;
        // The HP bar follows HeadUp, starts from the base hp and is hidden at the end of setup.
        current.SHELL.hpBar.Reset(current.Base.hp);
        // When HxIO.Ins.IsEmergency is true, the label shows "dragon," plus the quality instead of
        // the pet's name.
        if (HxIO.Ins.IsEmergency)
        {
            current.SHELL.hpBar.NameStr.text = "dragon,"+current.Base.quality;
        }
        else
        {
            current.SHELL.hpBar.NameStr.text = current.Base.name;
        } 
        current.SHELL.hpBar.Hide();
    }

    void LoadMonsterCloseAttack(Ghost current)
    {
        // The attack object is looked up by the name the shell stores, placed at the shell's
        // origin, and its sk component is handed to CloseAttack.
        GameObject AttGo = SkillSystem.Ins.SearchAttack(current.SHELL.Close_Attack_Str);
        AttGo.transform.parent = current.SHELL.transform;
        AttGo.transform.localPosition = Vector3.zero;
        current.ABILITY.CloseAttack.Online(AttGo.GetComponent<sk>());
    }

    void LoadMonsterRangeAttack(Ghost current)
    {
        GameObject AttGo = SkillSystem.Ins.SearchAttack(current.SHELL.Range_Attack_Str);
        AttGo.transform.parent = current.SHELL.transform;
        AttGo.transform.localPosition = Vector3.zero;
        current.ABILITY.RangeAttack.Online(AttGo.GetComponent<sk>());
    }

    /// <summary>
    /// 加载战斗时的自动技能
    /// </summary>
    void LoadAbilityShell(Ghost current)
    {
        // Null entries in TotalAbility are skipped. Every other entry gets its own ability object
        // under the shell, found by SkName and brought online with its sk component.
        for (int i = 0; i < current.ABILITY.TotalAbility.Count; i++)
        {
            skDt skdt = current.ABILITY.TotalAbility[i];
            if (skdt != null)
            {
                GameObject AttGo = SkillSystem.Ins.SearchAbility(skdt.SkName);
                AttGo.transform.parent = current.SHELL.gameObject.transform;
                AttGo.transform.localPosition = Vector3.zero;
                skdt.Online(AttGo.GetComponent<sk>());
            }
        }
    }

    /// <summary>
    /// 加载战斗时的被动技能
    /// </summary>
    void LoadMonsterBattleSkill(Ghost current)
    {
    }

    /// <summary>
    /// 加载战斗监视
    /// </summary>
    void LoadMonsterAutoAbility(Ghost current)
    {
    }

   
   

    /// <summary>
    /// 设置战斗所需的锚碰撞区域
    /// </summary>
    public void SetBattleAnchor()
    {
    }
}
