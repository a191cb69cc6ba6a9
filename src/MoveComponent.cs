/*
 * Moves a transform in a straight line at constant speed, one step per Update call, and fires
 * WhenOverCall once it lands on the target. ForwardMoveComponent works in world position and
 * MoveComponent in local position; neither is a MonoBehaviour, so the owner must call Update every
 * frame.
 */
using UnityEngine;

public class ForwardMoveComponent
{
    public Transform TRoot;
    public Vector3 Target = Vector3.zero;
    public float Speed = 50f;
    private Vector3 DIR = Vector3.zero;
    private bool Action = false;
    private float distance;
    private float distanceLeft;

    public Evn WhenOverCall = new Evn();

    /// <summary>
    /// Direction and distance are fixed here from the start position, so moving the transform
    /// elsewhere during the move does not re-aim it.
    /// </summary>
    public void MoveTo(Transform root, Vector3 target, float speed)
    {
        TRoot = root;
        Target = target;
        Speed = speed;

        TurnToTarget();

        Vector3 offset = target - TRoot.transform.position;
        distance = offset.magnitude;
        DIR = offset.normalized;
        distanceLeft = distance;
        Action = true;
    }

    private void TurnToTarget()
    {
    }

    public void Update()
    {
        if (Action)
        {
            float step = Speed * Time.deltaTime;
            distanceLeft -= step;

            // On the last frame the step is cut to what was left: with 0.4 left and a step of 1,
            // distanceLeft becomes -0.6 and the step becomes 0.4, landing exactly on the target.
            if (distanceLeft <= 0)
            {
                step = distanceLeft + step;
                TRoot.transform.position = TRoot.transform.position + step * DIR;
                Action = false;
                WhenOverCall.Go();
            }
            else
            {
                TRoot.transform.position = TRoot.transform.position + step * DIR;
            }
        }
    }
}

public class MoveComponent
{
    public Transform TRoot;
    public Vector3 Target = Vector3.zero;
    public float Speed = 50f;
    private Vector3 DIR = Vector3.zero;
    private bool Action = false;
    private float distance;
    private float distanceLeft;

    public Evn WhenOverCall = new Evn();

    public void MoveTo(Transform root, Vector3 target, float speed)
    {
        TRoot = root;
        Target = target;
        Speed = speed;

        // target is compared with localPosition, so it must be given in the parent's space.
        Vector3 offset = target - TRoot.transform.localPosition;
        distance = offset.magnitude;
        DIR = offset.normalized;
        distanceLeft = distance;
        Action = true;
    }

    public void Update()
    {
        if (Action)
        {
            float step = Speed * Time.deltaTime;
            distanceLeft -= step;

            if (distanceLeft <= 0)
            {
                // Action is cleared before the move and the callback, so a WhenOverCall handler
                // can start a new MoveTo without it being switched off.
                Action = false;
                step = distanceLeft + step;

                TRoot.transform.localPosition = TRoot.transform.localPosition + step * DIR;

                WhenOverCall.Go();
            }
            else
            {
                TRoot.transform.localPosition = TRoot.transform.localPosition + step * DIR;
            }
        }
    }
}
