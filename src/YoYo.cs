/*
 * Scripted narrator for a PVE battle. Start hides the panel and fills a Probe with ten Msg_ steps,
 * which run one per press or NextTutorial call. Text steps set TEXT from Word and zero mOffset,
 * and LateUpdate then types the text out one character per frame. Other steps drive the battle:
 * they press the first skill card, then wait for the current ghost's ActionOver before the script
 * resumes. Msg_HelpStart and Msg_Word4 pause PVEGuide, and Msg_Final continues it. The Help_
 * methods do similar steps but are not in the queue MakeTutorial builds.
 */
using UnityEngine;

public class YoYo : HxSingleMono<YoYo>
{

    public GameObject TRoot;
    public Probe TutorialSystem = new Probe();
    string TEXT = string.Empty;
    /// <summary>
    /// Word must hold at least eleven entries: the queue reads indices 0, 2, 3, 4, 8, 9 and 10, and
    /// the Help_ methods also read 1, 5 and 7.
    /// </summary>
    public string[] Word;
    public UILabel Tutorial;

    int Index;
    int mOffset;
    /// <summary>
    /// STEP[0] is the only panel the steps open and close, so at least one entry is needed.
    /// </summary>
    public Guide_Step[] STEP;

    public void Start()
    {
        Close();
        MakeTutorial();
    }

    public void MakeTutorial()
    {
        TutorialSystem.Add(Msg_HelpStart);
        TutorialSystem.Add(Msg_Word1);
        TutorialSystem.Add(Msg_Word2);
        TutorialSystem.Add(Msg_Word3);
        TutorialSystem.Add(Msg_FirstSkillOnPress);
        TutorialSystem.Add(Msg_LaunchFisrtSkill);
        TutorialSystem.Add(Msg_Word4);
        TutorialSystem.Add(Msg_Word5);
        TutorialSystem.Add(Msg_Word6);
        TutorialSystem.Add(Msg_Final);
    }

    public void OnPress(bool Pressed)
    {
        if (Pressed)
        {
            NextTutorial();
        }

    }

    void ProgressWord()
    {
        // A '[' starts a markup tag that is shown whole in one frame: for "a[-]b" the frames show
        // "a", then "a[-]", then "a[-]b". Each '[' needs a later ']', or the scan reads past the
        // end.
        if (mOffset < TEXT.Length)
        {
            if (TEXT[mOffset] == '[')
            {
                for (int i = mOffset; i < TEXT.Length; ++i)
                {
                    ++mOffset;
                    if (TEXT[mOffset] == ']')
                    {
                        break;
                    }
                }
            }
            // The pre-increment makes the length one past the character just reached, so the shown
            // text ends with that character.
            Tutorial.text = TEXT.Substring(0, ++mOffset);
        }
    }

    public void LateUpdate()
    {
        ProgressWord();
    }

    public void Open()
    {
        TRoot.SetActive(true);
    }

    public void Close()
    {
        TRoot.SetActive(false);
    }

    public void NextTutorial()
    {
        // The Probe's result is ignored; unlike the Gx steps, there is no end-of-queue branch
        // here.
        TutorialSystem.Go();
    }

    /// <summary>
    /// Each Help_ text method sets TEXT and zeroes mOffset the same way the Msg_ steps do.
    /// </summary>
    public void Help_WelcomeWord()
    {
        Open();
        TEXT = Word[0];
        mOffset = 0;
    }

    public void Help_GameStartWord()
    {
        TEXT = Word[1];
        mOffset = 0;

    }

    public void Help_GameStart()
    {
        Close();
        HxSingleMono<PVEGuide>.Ins.NextStep();
    }

    public void Help_First()
    {
        Open();
        HxSingleMono<PVEController>.Ins.pusher.ENUnLock();
        HxSingleMono<PVEGuide>.Ins.Pause();
        TEXT = Word[9];
        mOffset = 0;
    }

    public void Help_FirstSkill()
    {
        TEXT = Word[9];
        mOffset = 0;
    }

    public void Help_SkillInfoWord1()
    {
        TEXT = Word[10];
        mOffset = 0;
    }

    public void Help_SkillInfoWord2()
    {
        STEP[0].Open();

        TEXT = Word[2];
        mOffset = 0;
    }

    public void Help_SkillCardOnPress()
    {
        STEP[0].Close();
        HxSingleMono<PVEController>.Ins.pusher.Cards[0].OnPress(true);
        NextTutorial();

    }

    public void Help_SuggestWord()
    {
        TEXT = Word[3];
        mOffset = 0;
    }

    public void Help_MaiMeng()
    {
        TEXT = Word[4];
        mOffset = 0;
    }

    public void Help_LaunchSkill()
    {
    }

    public void Help_Again()
    {
        Open();
        STEP[0].Open();
        HxSingleMono<PVEController>.Ins.pusher.ENUnLock();
        HxSingleMono<PVEGuide>.Ins.Pause();

        TEXT = Word[5];
        mOffset = 0;
    }

    public void Help_Wait()
    {

        HxSingleMono<PVEGuide>.Ins.Continue();
        Close();
        Debug.Log("Pause");
    }

    public void Help_Third()
    {
        Open();
        HxSingleMono<PVEGuide>.Ins.Pause();

        TEXT = Word[3];
        mOffset = 0;
    }

    public void Help_Third_Word1()
    {
        Open();
        STEP[0].Open();
        HxSingleMono<PVEController>.Ins.pusher.ENUnLock();
        TEXT = Word[2];
        mOffset = 0;

    }

    public void Help_TutorialOver()
    {
        Open();
        HxSingleMono<PVEController>.Ins.pusher.ENUnLock();
        HxSingleMono<PVEGuide>.Ins.Pause();

        TEXT = Word[7];
        mOffset = 0;
    }

    public void Help_MaiMengWord()
    {
        TEXT = Word[8];
        mOffset = 0;
    }

    public void Help_Over()
    {
        HxSingleMono<PVEGuide>.Ins.Continue();
        Close();
    }

    //1 The Begin Step
    public void Msg_HelpStart()
    {
        Open();
        HxSingleMono<PVEController>.Ins.pusher.ENUnLock();
        HxSingleMono<PVEGuide>.Ins.Pause();

        TEXT = Word[0];
        mOffset = 0;
    }

    //2 Show Form Data
    public void Msg_Word1()
    {
        TEXT = Word[9];
        mOffset = 0;
    }

    //3 Show Skill Data
    public void Msg_Word2()
    {
        TEXT = Word[10];
        mOffset = 0;
    }

    //4. Wait For PressSkill
    public void Msg_Word3()
    {
        STEP[0].Open();
        TEXT = Word[2];
        mOffset = 0;
    }

    //5.Launch First Skill
    public void Msg_FirstSkillOnPress()
    {
        STEP[0].Close();
        // Presses card 0 for the player and calls ENLock on the pusher, then goes straight on to
        // Msg_LaunchFisrtSkill without waiting for a press.
        HxSingleMono<PVEController>.Ins.pusher.Cards[0].OnPress(true);
        HxSingleMono<PVEController>.Ins.pusher.ENLock();
        Close();
        NextTutorial();
    }

    //6.Launch First Skill
    public void Msg_LaunchFisrtSkill()
    {
        // The link is made before BattleAction runs, so Msg_Word4 comes when the ghost's
        // ActionOver fires rather than on a press.
        HxSingleMono<PVEController>.Ins.CurrentGhost.ActionOver.TempLink(NextTutorial);
        HxSingleMono<PVEController>.Ins.BattleAction();
    }
    //7. Play Battle Animate And Wait Skill OverShow Message 2
    public void Msg_Word4()
    {
        Open();
        HxSingleMono<PVEGuide>.Ins.Pause();
        TEXT = Word[3];
        mOffset = 0;
    }
    //8. Show Message
    public void Msg_Word5()
    {
        TEXT = Word[4];
        mOffset = 0;
    }

    //9. Wait Pet Auto Skill
    public void Msg_Word6()
    {
        TEXT = Word[8];
        mOffset = 0;
    }

    //10. Final Step
    public void Msg_Final()
    {
        // Ends the script: it hides the panel, calls ENUnLock on the pusher, which
        // Msg_FirstSkillOnPress locked, and continues PVEGuide, which Msg_Word4 paused.
        Close();
        HxSingleMono<PVEController>.Ins.pusher.ENUnLock();
        HxSingleMono<PVEGuide>.Ins.Continue();
    }

}
