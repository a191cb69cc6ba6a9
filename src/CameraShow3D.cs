/*
 * Each frame Update aims MyCamera at LookAtTarget along the world up axis and advances Mover.
 * ReadShot snaps MyCamera's local position to a Shot3D's From and then starts Mover easing it
 * toward that shot's To.
 */
using UnityEngine;

public class CameraShow3D : HxSingleMono<CameraShow3D>
{
    public Shot3D[] SHOT3D;
    public Transform LookAtTarget;
    public Transform MyCamera;
    public Transform TestAnchor;
    public TrackMovement Shocker;

    public HDLxMove Mover = new HDLxMove();

    private Vector3 Axis = Vector3.up;

	public void Update () 
    {
        CheckLookAt();
        Mover.GoUpdate();
	}

    private void CheckLookAt()
    {
        MyCamera.LookAt(LookAtTarget, Axis);
    }

    public void Test()
    {
    }

    void SetTo(Vector3 Pos)
    {
        MyCamera.transform.localPosition = Pos;
    }

    void MoveTo(Vector3 Pos)
    {
        // Mover keeps this Transform and moves its local position inside GoUpdate, which Update
        // calls every frame.
        Mover.Move(ref MyCamera, Pos);
    }

    public void ReadShot(int index)
    {
        // Only an empty SHOT3D array is guarded against; index must still lie between 0 and
        // SHOT3D.Length - 1.
        if (SHOT3D.Length > 0)
        {
            SetTo(SHOT3D[index].From);
            MoveTo(SHOT3D[index].To);
        }
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void Shock()
    {
        Shocker.Go();
    }
}
