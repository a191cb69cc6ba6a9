/*
 * Runs a normalized timer from 0 to 1 after Launch, stepped each LateUpdate through Process, and
 * raises ActionOverCall when it ends. Launch restarts the timer and records TRoot's local position
 * as StartPos.
 */
using UnityEngine;

public class TrackRotation : MonoBehaviour {

	public GameObject TRoot;

	private bool IsAction = false;
	public float Delay = 0f;
	
	public AnimationCurve TrackX;
	public AnimationCurve TrackY;
	public AnimationCurve TrackZ;
	public AnimationCurve TrackW;
	
	public bool Test = false;
	
	private float mTime = 0f;
	public Evn ActionOverCall = new Evn();
	
	public float TimeScale = 1f;
	public Quaternion mTarget = Quaternion.identity;
	private Vector3 rtValue = Vector3.zero;
	
	private Vector3 StartPos = Vector3.zero;			// 当前物件相对于父节点的起始结点。
	
	void Start () {
	
	}
	
	public void LateUpdate () {
		if(Test) {
			Test = false;
		}
		Process();
	}
	
	public void Launch(Vector3 Pos) {
		
		IsAction = true;
		mTime = 0f;
		
		// Record Position.
		CheckStartPos();
	}
	public void CheckStartPos() {
		StartPos = TRoot.transform.localPosition;
	}
	
	
	private void CheckXrt() {
	}
	private void CheckYrt() {
	}
	private void CheckZrt() {
	}
	private void CheckWrt() {
		
	}

	
	public void Process() {
		if (IsAction) {
			// With TimeScale 2 the timer reaches 1 after half a second. The end clamps to 1,
			// clears IsAction, then calls ActionOver, which raises ActionOverCall.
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
		CheckXrt();
		CheckYrt();
		CheckZrt();
		CheckWrt();
	}
	
	private void TakeOffset(Vector3 offset) {
		TRoot.transform.localPosition = offset;
	}
	
	public void ActionOver() {
		
		ActionOverCall.Go();
	}
	
}
