/*
 * Opens or closes two covers by launching their SmoothMove parts to preset positions. The IsOpen
 * guard turns repeated Open or Close calls into no-ops.
 */
using UnityEngine;

public class TankCover : MonoBehaviour {

    public SmoothMove UpCover;
    public SmoothMove DonwCover;

    public bool IsOpen = false;

    public Vector3 UpOpenPos = new Vector3(0,210,0);
    public Vector3 UpClosePos = new Vector3(0,120,0);
    public Vector3 DownOpenPos = new Vector3(0,-210,0);
    public Vector3 DownClosePos = new Vector3(0,-120,0);

    public void Close()
    {
        if(IsOpen==false)
            return;
        
        IsOpen = false;
        UpCover.Launch(UpClosePos);
        DonwCover.Launch(DownClosePos);
    }

    public void Open()
    {
        if(IsOpen==true)
            return;
            
        IsOpen = true;
        UpCover.Launch(UpOpenPos);
        DonwCover.Launch(DownOpenPos);
    }
}
