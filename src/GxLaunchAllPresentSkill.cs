/*
 * Tutorial step that launches every skill card the PVEController pusher holds, then arms an
 * automatic ability and hands the round back to the battle. Go queues a count report and a card
 * launch for each card, followed by a launch-over entry and a final entry. Each press advances the
 * Probe, and each launch entry also advances it by itself. The final entry runs one BattleAction
 * and closes the board, the press agent and this object. When that round ends, PassiveAbilityGuide
 * resumes, and the player's next ability use locks the EchoSystem and advances GuideSystem.
 */
using UnityEngine;

public class GxLaunchAllPresentSkill : Guide
{
    public Probe TutorialSystem = new Probe();
    public string[] Words;
    int PresentSkill = 3;
    public override void Go()
    {
        Open();
        HxSingleMono<YoYoPressAgent>.Ins.Open();
        // The card count is read once here: with 2 cards the queue holds report, launch, report,
        // launch, launch-over and final, which is six entries.
        PresentSkill = HxSingleMono<PVEController>.Ins.pusher.Cards.Count;
        for (int i = 0; i < PresentSkill; ++i)
        {

            TutorialSystem.Add(Msg_SkillCountReport);
            TutorialSystem.Add(Msg_LaunchSkillCard);
        }

        TutorialSystem.Add(Msg_LaunchOver);
        TutorialSystem.Add(Msg_ActiveAbilityLaunch);

        NextTutorial();
    }

    void Msg_LaunchSkillCard()
    {
        Debug.Log("Launch Skill");
        // Always presses the first card, then calls NextTutorial so the next count report appears
        // without a press.
        HxSingleMono<PVEController>.Ins.pusher.Cards[0].OnPress(true);
        NextTutorial();
    }

    void Msg_SkillCountReport()
    {
        HxSingleMono<YoYoBoard>.Ins.ChangeWord("还有" + HxSingleMono<PVEController>.Ins.pusher.Cards.Count + "个技能");
    }

    void Msg_LaunchOver()
    {
        HxSingleMono<YoYoBoard>.Ins.ChangeWord(Words[0]);

        HxSingleton<StageData>.Ins.AutoSkillPet = null;
        // Stores the first non-null player member that has at least one auto ability in
        // StageData.AutoSkillPet, which GxAutoSkillComeOut reads later. It sets each of that
        // member's auto abilities' prob to 20000, takes BattleAction off its ActionOver, then
        // stops searching.
        for (int i = 0; i < HxSingleMono<BattleArea>.Ins.PLAYER.MEMBER.Count; ++i)
        {
            HxSingleton<StageData>.Ins.AutoSkillPet = HxSingleMono<BattleArea>.Ins.PLAYER.MEMBER[i];
            if (HxSingleton<StageData>.Ins.AutoSkillPet != null)
            {
                //1.check team and try to find auto skill...
                if (HxSingleton<StageData>.Ins.AutoSkillPet.ABILITY.AutoAbility.Count > 0)
                {
                    for (int AutoSkillCount = 0; AutoSkillCount < HxSingleton<StageData>.Ins.AutoSkillPet.ABILITY.AutoAbility.Count; ++AutoSkillCount)
                    {
                        HxSingleton<StageData>.Ins.AutoSkillPet.ABILITY.AutoAbility[AutoSkillCount].SC.prob = 20000;
                    }
                    Debug.Log("Auto Skill Ready !!! ");
                    HxSingleton<StageData>.Ins.AutoSkillPet.ActionOver.AwayLink(HxSingleMono<PVEController>.Ins.BattleAction);
                    break;
                }
                else
                {
                    // A member without auto abilities logs an error and the search goes on to the
                    // next slot.
                    Debug.LogError("教程:请确认自动技能一定存在至少一个");
                }
            }
        }
    }

    void Msg_ActiveAbilityLaunch()
    {
        Debug.Log("ActiveAbilityLaunch");
        // Msg_AutoAbilityComeOut is linked to round end before the battle action starts, so it
        // runs when this round finishes.
        HxSingleMono<PVEController>.Ins.WhenRoundOver.TempLink(Msg_AutoAbilityComeOut);
        for (int i = 0; i < HxSingleton<BattleMonster>.Ins.PLAYER.MEMBER.Count; ++i)
        {
            var member = HxSingleton<BattleMonster>.Ins.PLAYER.MEMBER[i];
            if (member != null)
            {
                // BattleAction is taken off every player member's ActionOver here, then started
                // once by hand below.
                member.ActionOver.AwayLink(HxSingleMono<PVEController>.Ins.BattleAction);
            }
        }
        HxSingleMono<PVEController>.Ins.BattleAction();
        HxSingleMono<YoYoPressAgent>.Ins.Close();
        HxSingleMono<YoYoBoard>.Ins.Close();
        
        Close();
    }

    void Msg_AutoAbilityComeOut()
    {
        HxSingleMono<PassiveAbilityGuide>.Ins.Continue();
        // The guide finishes at the player's next ability use, which locks the EchoSystem and
        // advances GuideSystem.
        HxSingleMono<SkillImpaction>.Ins.PLAYER.BeforeUsingAbility.TempLink(LockSkillProgress);
        //AutoSkillGuide 2.使用技能
    }

    void LockSkillProgress()
    {
        HxSingleMono<SkillImpaction>.Ins.PLAYER.EchoSystem.Lock();
        Debug.Log("Passive Skill Ready !!!!!!!!!!!!!!!!");

        HxSingleMono<GuideSystem>.Ins.Next();
        //教学结束
    }

    public void OnPress(bool Pressed)
    {
        if (Pressed)
        {
            NextTutorial();
        }

    }

    void NextTutorial()
    {
        // When the queue is spent, this hides the object and resumes PassiveAbilityGuide.
        if (!TutorialSystem.Go())
        {
            Close();
            HxSingleMono<PassiveAbilityGuide>.Ins.Continue();
        }
    }

    //YoYo BoardControl

    void Msg_NextGuide()
    {
    }


    void Update()
    {
    }

    public void Open()
    {
        gameObject.SetActive(true);

    }

    public void Close()
    {
        gameObject.SetActive(false);

    }
}
