/*
 * A Shot whose Run links Over to Mover's ActionOverCall and starts Mover toward CameraPos. Update
 * advances Mover each frame and calls WatchTo while WatchTarget is true.
 */
using UnityEngine;

public class MoveCameraTo : Shot 
{
    public bool WatchTarget = true;

    public MOVE Mover;

	// Update is called once per frame
	void Update () 
    {
       // Without a Mover, both Update and Run skip movement.
       if (Mover != null)
        {
            Mover.Progress();
        }

        if (WatchTarget)
        {
            WatchTo();
        }
	}

    public void WatchTo()
    {
    }

    public override void Run()
    {
        if (Mover != null)
        {
            Mover.ActionOverCall.TempLink(new Evn.Call(Over));
            Mover.MoveTo(CameraPos);
        }
    }

    public void Over()
    {

    }
}
