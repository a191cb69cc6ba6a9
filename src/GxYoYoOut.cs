/*
 * Tutorial step that puts Words[0] on the board, and on the next press hides itself and calls
 * GuideOver to advance GuideSystem.
 */
using UnityEngine;

public class GxYoYoOut : Guide
{
    public Probe TutorialSystem = new Probe();
    public string[] Words;

    public override void Go()
    {
        // Unlike the other Gx steps, Go calls neither Open nor YoYoBoard.Open.
        TutorialSystem.Add(Msg_First);



        NextTutorial();


    }

    public void Msg_First()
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
