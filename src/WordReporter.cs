/*
 * Shows queued words one by one on a label with a scale pop, removing each word from the caller's
 * list after Delay seconds of frame time.
 */
using UnityEngine;
using System.Collections.Generic;

public class WordReporter : MonoBehaviour 
{
    public UILabel Current;
    public TweenScale Scaler;
    public float Delay = 1f;

    List<string> mReport;
    float mDelay;

    public bool Report(List<string> Words) // First then delete
    {
        if (Words.Count > 0)
        {
            if (mDelay <= 0f)
            {
                mDelay = Delay;
                UpdateWord(Words[0]);
            }
            else
            {
                mDelay -= Time.deltaTime;
            }
            // With Delay at 1 and 60 frames per second, a word stays up for about 60 calls; a zero
            // or negative Delay removes each word on the same call that shows it.
            if (mDelay <= 0f)
            {
                Words.RemoveAt(0);
            }
            return true;
        }
        else
        {
            Current.text = string.Empty;
            return false;
        }
    }

    void UpdateWord(string word)
    {
        Current.text = word;
        Scaler.Reset();
        Scaler.Play(true);
    }

}
