using UnityEngine;

public class AxCameraShot : MonoBehaviour 
{
    public AxShot[] SHOT;

    private int ReadIndex = 0;
    public string ShotName = string.Empty;
    public Evn ActionOverCall = new Evn();

    /// <summary>
    /// When ReadIndex passes the end, that call returns null and resets ReadIndex to 0. The
    /// increment after it then makes the next call return SHOT[1], so SHOT[0] is skipped after the
    /// first pass.
    /// </summary>
    public AxShot GetShot()
    {
        AxShot Result = null;

        if (ReadIndex >= SHOT.Length)
        {
            ReadIndex = 0;
        }
        else
        {
            Result = SHOT[ReadIndex];
        }

        ReadIndex += 1;

        return Result;
    }
}
