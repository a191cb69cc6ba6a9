/*
 * Moves TRoot from its current local position toward a target along three per-axis curves. Launch
 * records StartPos and turns the target into an offset, and FixedUpdate calls Process, which
 * advances mTime to 1. Each step sets every axis to StartPos plus offset times its curve at mTime.
 * Reaching 1 clamps, applies the final pose, clears IsAction and raises ActionOverCall.
 */
using UnityEngine;

public class TrackTransform : MonoBehaviour {

	public GameObject TRoot;
	
	private bool IsAction = false;
	public float Delay = 0f;

	
	public AnimationCurve TrackX;
	public AnimationCurve TrackY;
	public AnimationCurve TrackZ;

	
	public bool Test = false;
	

	
	private float mTime = 0f;
	public Evn ActionOverCall = new Evn();

	
	public float TimeScale = 1f;
	public Vector3 TargetPos = Vector3.zero;
	private Vector3 OffsetValue = Vector3.zero;
	private Vector3 mTarget = Vector3.zero;
	
	private Vector3 StartPos = Vector3.zero;			// 当前物件相对于父节点的起始结点。
	
	void Start () {
	
	}
	
	/// <summary>
	/// Inside FixedUpdate, Time.deltaTime returns the fixed step, so Process advances at the
	/// physics rate.
	/// </summary>
	public void FixedUpdate () {
		if(Test) {
			Launch(TargetPos);
			Test = false;
		}
		Process();
	}
	
	public void Launch(Vector3 Pos) {

		CheckStartPos();
		// TargetPos becomes the offset from the start. E.g. start (2,0,0) and Pos (10,0,0) give
		// (8,0,0), so TrackX at 0.5 places x at 6.
		TargetPos = Pos - StartPos;
		IsAction = true;
		mTime = 0f;
	}
	public void CheckStartPos() {
		StartPos = TRoot.transform.localPosition;
	}
	
	private void CheckXOffset() {
		float factor = TrackX.Evaluate(mTime);
		OffsetValue.x = TargetPos.x * factor + StartPos.x;
	}
	private void CheckYOffset() {
		float factor = TrackY.Evaluate(mTime);
		OffsetValue.y = TargetPos.y * factor + StartPos.y;
	}
	private void CheckZOffset() {
		float factor = TrackZ.Evaluate(mTime);
		OffsetValue.z = TargetPos.z * factor + StartPos.z;
	}
	
	
	
	public void Process() {
		if (IsAction) {
			mTime += Time.deltaTime * TimeScale;
			if (mTime >= 1f) {
				mTime = 1f;
				CheckTime(mTime);
				IsAction = false;
				
				ActionOver();
				return;
			}
			CheckTime(mTime);
		}
	}
	
	private void CheckTime(float TimePos) {
		mTime = TimePos;
		CheckXOffset();
		CheckYOffset();
		CheckZOffset();
		TakeOffset(OffsetValue);
	}
	
	private void TakeOffset(Vector3 offset) {
		TRoot.transform.localPosition = offset;
	}
	
	public void ActionOver() {
		
		ActionOverCall.Go();
	}
	
}
