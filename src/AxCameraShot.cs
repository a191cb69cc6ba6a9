using UnityEngine;

public class AxCameraShot : MonoBehaviour 
{
    public AxShot[] SHOT;

    private int ReadIndex = 0;
    public string ShotName = string.Empty;
    public Evn ActionOverCall = new Evn();

    /// <summary>
    /// When ReadIndex passes the end, that call returns null and resets ReadIndex to 0, so the
    /// next call starts the next pass at SHOT[0].
    /// </summary>
    public AxShot GetShot()
    {
        AxShot Result = null;

        if (ReadIndex >= SHOT.Length)
        {
            ReadIndex = 0;
            return Result;
        }
        else
        {
            Result = SHOT[ReadIndex];
        }

        ReadIndex += 1;

        return Result;
    }
}
