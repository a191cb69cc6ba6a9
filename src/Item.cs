/*
 * Item is a throwable base whose Throw does nothing; PetBall spins, flies from StartAnchor to
 * TargetAnchor through TrackMovement and fires CallBack on arrival through OnHit.
 */
using UnityEngine;

public class Item : MonoBehaviour
{
    public Evn CallBack = new Evn();

    public virtual void Throw()
    {
    }
}

public class PetBall : Item
{
    public TrackMovement Mover;
    public RotateAngle Rotater;
    public Transform StartAnchor;
    public Transform TargetAnchor;

    public override void Throw()
    {
        Rotater.enabled = true;
        Mover.transform.position = StartAnchor.position;
        Mover.CallBack.TempLink(OnHit);
        Mover.Launch(TargetAnchor.position);
    }

    private void OnHit()
    {
        CallBack.Go();
    }
}
