/*
 * Plays named clips on the first Animation found on this object or its children, chaining several
 * clips in the order given.
 */
using UnityEngine;

public class MOTION : MonoBehaviour
{
    public Animation myAnimation = null;
    void Awake()
    {
        Check();
    }
   
    /// <summary>
    /// Searches only while the field is null, so an Animation assigned in the Inspector is kept.
    /// </summary>
    public void Check()
    {
        if (myAnimation == null)
        {
            myAnimation = this.gameObject.GetComponentInChildren<Animation>();
        }
    }

    /// <summary>
    /// Names without a clip are skipped. The first found clip stops whatever is playing and starts
    /// at once; each later one cross-fades in over 0.1 s after the others finish, so ("a",
    /// "missing", "b") plays a and then b, both at Speed. If no name matches, the current animation
    /// keeps playing.
    /// </summary>
    public void Action(float Speed, params string[] ClipStr)
    {
        Check();
        bool played = false;

        for (int i = 0; i < ClipStr.Length; i++)
        {
            if (CheckStr(ClipStr[i]))
            {
                myAnimation[ClipStr[i]].speed = Speed;

                if (!played)
                {
                    myAnimation.Stop();
                    myAnimation.Play(ClipStr[i]);
                    played = true;
                }
                else
                {
                    myAnimation.CrossFadeQueued(ClipStr[i], 0.1f, QueueMode.CompleteOthers);
                }
            }
        }
    }

    public void Play(float Speed, params string[] ClipStr)
    {
        Check();
        bool played = false;

        for (int i = 0; i < ClipStr.Length; i++)
        {
            if (CheckStr(ClipStr[i]))
            {
                myAnimation[ClipStr[i]].speed = Speed;

                if (!played)
                {
                    myAnimation.Stop();
                    myAnimation.Play(ClipStr[i]);
                    played = true;
                }
                else
                {
                    myAnimation.CrossFadeQueued(ClipStr[i], 0.1f, QueueMode.CompleteOthers);
                }
            }
        }
    }



    public bool CheckStr(string ActStr)
    {
        AnimationClip clip = myAnimation.GetClip(ActStr);
        if (clip == null)
        {
            return false;
        }
        return true;
    }
}
