/*
 * Typewriter text board shared by the Gx tutorial steps. ChangeWord replaces the text and restarts
 * the reveal, and Update shows one more character per frame, taking markup tags whole. Open and
 * Close toggle TRoot.
 */
using UnityEngine;

public class YoYoBoard : HxSingleMono<YoYoBoard>
{

    public GameObject TRoot;
    public UILabel TutorialWord;
    /// <summary>
    /// TEXT位置
    /// </summary>
    int mOffset = 0;

    string TEXT = string.Empty;

    public void ChangeWord(string str)
    {

        TEXT = str;
        mOffset = 0;
    }

    void ProgressWord()
    {
        // Once mOffset reaches TEXT.Length, the label keeps the full text until ChangeWord resets
        // it; an empty string leaves the label unchanged.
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
            TutorialWord.text = TEXT.Substring(0, ++mOffset);
        }
    }

    void Update()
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
}
