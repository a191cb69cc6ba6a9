/*
 * Tutorial step that pauses SupportGuide, opens the board with Words[0], and on the next press
 * hides the board and itself and resumes SupportGuide. It ends without calling GuideOver, so
 * GuideSystem does not advance from here.
 */
using UnityEngine;

public class GxSupport : Guide
{
    public Probe TutorialSystem = new Probe();
    public string[] Words;
    public override void Go()
    {
        Open();
        HxSingleMono<SupportGuide>.Ins.Pause();
        HxSingleMono<YoYoBoard>.Ins.Open();
        StepReady();
        NextTutorial();
    }

    void StepReady()
    {
        TutorialSystem.Add(Msg_First);

    }

    void Msg_First()
    {
        HxSingleMono<YoYoBoard>.Ins.ChangeWord(Words[0]);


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
        // True means a queued message was shown and nothing else happens; false marks the end.
        if (TutorialSystem.Go())
        {
        }
        else
        {
            HxSingleMono<YoYoBoard>.Ins.Close(); Close(); 

            HxSingleMono<SupportGuide>.Ins.Continue();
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
