/*
 * Tutorial step that pauses PassiveAbilityGuide, opens the board and shows three messages from
 * Words, one per press. After the third message, the next press hides this object and calls
 * GuideOver so GuideSystem starts the following step. YoYoBoard is left open.
 */
using UnityEngine;

public class GxYoYoComming : Guide
{
    public BoxCollider Box;
    public Probe TutorialSystem = new Probe();
    public string[] Words;

    public override void Go()
    {
        Open();
        HxSingleMono<PassiveAbilityGuide>.Ins.Pause();
        HxSingleMono<YoYoBoard>.Ins.Open();

        // Words needs at least three entries, read in order by the three queued messages.
        TutorialSystem.Add(Msg_First);
        TutorialSystem.Add(Msg_Second);
        TutorialSystem.Add(Msg_Third); 
        NextTutorial();


    }

    void Msg_First()
    {
        HxSingleMono<YoYoBoard>.Ins.ChangeWord(Words[0]);
    }

    void Msg_Second()
    {
        HxSingleMono<YoYoBoard>.Ins.ChangeWord(Words[1]);
    }

    void Msg_Third()
    {
        HxSingleMono<YoYoBoard>.Ins.ChangeWord(Words[2]);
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
        if (!TutorialSystem.Go())
        {
            Close();
            Debug.Log("Next Guide");

            GuideOver();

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
