/*
 * Each GetShot returns the next Shot in SHOT. Once all have been read, one call returns null and
 * rewinds ReadIndex to 0, so the following call starts a new pass. An empty SHOT always returns
 * null.
 */
using UnityEngine;

public class LongShot : MonoBehaviour 
{
    public Shot[] SHOT;

    public Shot GetShot()
    {
        Shot Result = null;

        if (ReadIndex >= SHOT.Length)
        {
            ReadIndex = 0;
        }
        else
        {
            Result = SHOT[ReadIndex];

            ReadIndex += 1;
        }

        return Result;
    }

    private int ReadIndex = 0;
    public string ShotName = string.Empty;
    public Evn ActionOverCall = new Evn();
}
