/*
 * Eases TRoot toward a target position with Vector3.SmoothDamp, in local or world space according
 * to moveType. Launch sets the target and turns Act on. Each Update rereads TRoot's position, so
 * moves made elsewhere are respected, and steps until the speed is low enough to snap.
 */
using UnityEngine;

public class SmoothMove : MonoBehaviour 
{
	public float ActionTime = 0.2f;
	
	public GameObject TRoot;

    public Vector3 CurrentPos;

    public Vector3 TargetPos;

    /// <summary>
    /// Velocity carried between SmoothDamp calls. Launch and Stop don't reset it, so a new move
    /// starts with the last velocity.
    /// </summary>
    public Vector3 V;

	public bool Act = false;

    public enum MoveType
    {
        Local,

        World
    }

    public MoveType moveType = MoveType.World;

    void Start()
    {
    }

    void Update()
    {
        if (Act)
        {
            Process();
        }
    }

    public void Stop()
    {
        Act = false;
    }

    /// <summary>
    /// 当前的移动速度
    /// </summary>
    public Vector3 NowSpeed { get { return V; } }

    public void Launch(Vector3 Pos)
    {
		Act = true;
        TargetPos = Pos;

        GetCurrentPos();
    }

    private void GetCurrentPos()
    {
        switch (moveType)
        {
            case MoveType.Local:

				CurrentPos = TRoot.transform.localPosition;

                break;
            case MoveType.World:

                CurrentPos = TRoot.transform.position;

                break;
        }
    }

    private void Process()
    {
        GetCurrentPos();

        Vector3 NPos = Vector3.SmoothDamp(CurrentPos, TargetPos, ref V, ActionTime);

        switch (moveType)
        {
            case MoveType.Local:

				// A squared speed of 0.1 or less means under about 0.32 units per second; the
				// object then snaps to the target and stops.
				if (Mathf.Abs(V.sqrMagnitude) <= 0.1f )
                {
                    Act = false;
					NPos = TargetPos;
                }
				TRoot.transform.localPosition = NPos;

                break;
            case MoveType.World:
                if (Mathf.Abs(V.sqrMagnitude) <= 0.1f)
                {
                    Act = false;
					NPos = TargetPos;
                }
				TRoot.transform.position = NPos;

                break;
        }
    }




}
