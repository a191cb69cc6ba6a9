/*
 * Tutorial step that opens itself and YoYoBoard, queues two board messages in a Probe and shows
 * the next one on each press; the second message also unlocks the player's EchoSystem. When the
 * queue runs out, it unlocks the AutoSkillPet's DelaySystem and fires it with CallNow, then hides
 * the board and itself.
 */
using UnityEngine;

public class GxAutoSkillComeOut : Guide
{
    public Probe TutorialSystem = new Probe();
    public string[] Words;
    public override void Go()
    {
        Open();
        HxSingleMono<YoYoBoard>.Ins.Open();
        StepReady();
        NextTutorial();
    }

    void StepReady()
    {
        // Words needs at least two entries, read in order by the two queued messages.
        TutorialSystem.Add(Msg_First);
        TutorialSystem.Add(Msg_Second);
    }

    void Msg_First()
    {
        HxSingleMono<YoYoBoard>.Ins.ChangeWord(Words[0]);
    }
    void Msg_Second()
    {
        HxSingleMono<YoYoBoard>.Ins.ChangeWord(Words[1]);
        HxSingleMono<SkillImpaction>.Ins.PLAYER.EchoSystem.Unlock();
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
        // Go calls this once, so the first message shows without a press; a false result from the
        // Probe is taken as the end of the queue.
        if (!TutorialSystem.Go())
        {
           HxSingleton<StageData>.Ins.AutoSkillPet.SHELL.DelaySystem.Unlock();
           HxSingleton<StageData>.Ins.AutoSkillPet.SHELL.DelaySystem.CallNow();
            HxSingleMono<YoYoBoard>.Ins.Close();
            Close();
        }
    }

    //YoYo BoardControl
    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
}
