/*
 * Round counter shown on a label. NewWave resets it to 1, and IsMax advances it and reports when
 * the 20-round limit is reached.
 */
using UnityEngine;

public class RoundManager : HxSingleMono<RoundManager>
{
    public UILabel Lb;

    int MaxRound = 20;
    public int NowRound = 1;

    public void NewWave()
    {
        NowRound = 1;
        ChangeWord();
    }

    public bool IsMax()
    {
         // Increments before comparing: the 19th call after NewWave reaches 20 and returns true.
         NowRound ++;
         ChangeWord();
         if (NowRound < MaxRound)
         {
             return false;
         }
         else
         {
             return true;
         }
    }

    void ChangeWord()
    {
        Lb.text = "回合:" + NowRound;
    }
}
