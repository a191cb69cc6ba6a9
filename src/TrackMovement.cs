using UnityEngine;

/// <summary>
/// Moves TRoot along the three curves: Launch sends it from where it is to a world point (the
/// curves give the share of the way per axis); Go plays the curves times mValue as a local offset
/// (a shake). Go(Transform) launches it to the transform; CallBack is raised when a move ends.
/// </summary>
public class TrackMovement : Movment
{
	public Transform TRoot;
	public Transform Anchor;
	public Evn CallBack = new Evn();
	private float mTime = 0f;
	private bool World = false;
	private Vector3 StartPos = Vector3.zero;
	private Vector3 Offset = Vector3.zero;

	void Awake()
	{
		if (TRoot == null)
		{
			TRoot = transform;
		}
	}

	public void Launch(Vector3 Pos)
	{
		World = true;
		StartPos = TRoot.position;
		Offset = Pos - StartPos;
		mTime = 0f;
		IsAction = true;
	}

	public override void Go()
	{
		World = false;
		StartPos = TRoot.localPosition;
		Offset = new Vector3(mValueX, mValueY, mValueZ);
		mTime = 0f;
		IsAction = true;
	}

	public override void Go(Transform Target)
	{
		Launch(Target.position);
	}

	public override void Stop()
	{
		IsAction = false;
	}

	void Update()
	{
		if (IsAction)
		{
			mTime += Time.deltaTime * TimeScale;
			if (mTime >= 1f)
			{
				mTime = 1f;
				IsAction = false;
			}
			Vector3 pos = StartPos + new Vector3(Offset.x * TrackX.Evaluate(mTime), Offset.y * TrackY.Evaluate(mTime), Offset.z * TrackZ.Evaluate(mTime));
			if (World)
			{
				TRoot.position = pos;
			}
			else
			{
				TRoot.localPosition = pos;
			}
			if (!IsAction)
			{
				CallBack.Go();
			}
		}
	}
}
