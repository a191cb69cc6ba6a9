using UnityEngine;

/// <summary>
/// Moves in world space in a straight line at fixed speed and fires WhenOverCall once on arrival.
/// </summary>
public class ForwardMoveComponent
{
    public Transform TRoot;
    public Vector3 Target = Vector3.zero;
    public float Speed = 50f;
    private Vector3 DIR = Vector3.zero;
    private bool Action = false;
    private float LineRange;
    private float mLineRange;

    public Evn WhenOverCall = new Evn();

    public void MoveTo(Transform Current, Vector3 target, float speed)
    {
        TRoot = Current;
        Target = target;
        Speed = speed;

        TurnToTarget();

        Vector3 range = target - TRoot.transform.position;
        LineRange = range.magnitude;
        DIR = range.normalized;
        mLineRange = LineRange;
        Action = true;
    }

    private void TurnToTarget()
    {
    }

    public void Update()
    {
        if (Action)
        {
            float Range = Speed * Time.deltaTime;
            mLineRange -= Range;

            // The final step is cut to the leftover distance so it does not overshoot: 0.3 left
            // with a 0.5 step moves only 0.3.
            if (mLineRange <= 0)
            {
                Range = mLineRange + Range;
                TRoot.transform.position = TRoot.transform.position + Range * DIR;
                Action = false;
                WhenOverCall.Go();
            }
            else
            {
                TRoot.transform.position = TRoot.transform.position + Range * DIR;
            }
        }
    }
}

/// <summary>
/// Same straight-line mover as ForwardMoveComponent but in localPosition, so the target must be in
/// parent space.
/// </summary>
public class MoveComponent
{
    public Transform TRoot;
    public Vector3 Target = Vector3.zero;
    public float Speed = 50f;
    private Vector3 DIR = Vector3.zero;
    private bool Action = false;
    private float LineRange;
    private float mLineRange;

    public Evn WhenOverCall = new Evn();

    public void MoveTo(Transform Current, Vector3 target, float speed)
    {
        TRoot = Current;
        Target = target;
        Speed = speed;

        Vector3 range = target - TRoot.transform.localPosition;
        LineRange = range.magnitude;
        DIR = range.normalized;
        mLineRange = LineRange;
        Action = true;
    }

    public void Update()
    {
        if (Action)
        {
            float Range = Speed * Time.deltaTime;
            mLineRange -= Range;

            if (mLineRange <= 0)
            {
                // Stops before firing the callback, so a MoveTo issued inside it starts a fresh
                // move that this frame does not cancel.
                Action = false;
                Range = mLineRange + Range;

                TRoot.transform.localPosition = TRoot.transform.localPosition + Range * DIR;

                WhenOverCall.Go();
            }
            else
            {
                TRoot.transform.localPosition = TRoot.transform.localPosition + Range * DIR;
            }
        }
    }
}
