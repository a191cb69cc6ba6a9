/*
 * HDL is a base with no-op GoUpdate and Move. HDLxMove eases a Transform's local position toward a
 * target. Move records the target and fixes the direction and distance. Each later GoUpdate then
 * moves a share of the remaining distance along that direction until under 0.1 remains. GoUpdate
 * does nothing until Move has set Action.
 */
using UnityEngine;

public class HDL
{
    /// <summary>
    /// True from Move until the final step. While false, HDLxMove.GoUpdate leaves the transform
    /// alone.
    /// </summary>
    public bool Action = false;
    public Evn OverCall = new Evn();

    public virtual void GoUpdate()
    { 
    
    }

    public virtual void Move(ref Transform root, Vector3 to)
    {

    }
}

public class HDLxMove : HDL
{
    Transform TRoot;
    Vector3 To = Vector3.zero;
    Vector3 offset = Vector3.zero;
    Vector3 Dir = Vector3.zero;

    float distance = 0.0f;
    float distanceLeft = 0.0f;

    public override void GoUpdate()
    {
        MoveProgress();
    }

    public override void Move(ref Transform root, Vector3 to)
    {
        Action = true;

        TRoot = root;
        To = to; 

        CheckRange();
    }

    private void CheckRange()
    {
        // Direction and distance are fixed here, from the position at Move time; later changes to
        // the transform are not taken into account.
        offset = To - TRoot.localPosition;
        distance = offset.magnitude;
        distanceLeft = distance;
        // A zero offset gives a zero Dir and a distanceLeft of 0, so the first update ends the
        // move without moving.
        Dir = offset.normalized;
    }
    
    void MoveProgress()
    {
        if (Action)
        {
            // Each step covers deltaTime/0.2 of what is left. At 60 fps that is about 8.3%, so 10
            // units left gives a step of about 0.83. If deltaTime exceeds 0.2, distanceLeft goes
            // negative and the correction below cuts the step back to the exact remainder.
            float step = distanceLeft * Time.deltaTime / 0.2f;
            distanceLeft -= step;

            if (distanceLeft <= 0.1f)
            {
                // The last step also covers the leftover, so it ends exactly on To.
                step += distanceLeft;
                Action = false;
            }

            TRoot.transform.localPosition += step*Dir;
        }
    }
}
