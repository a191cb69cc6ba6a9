/*
 * Scales TRoot along the three inherited curves. Each LateUpdate advances mTime by deltaTime times
 * TimeScale and sets each axis to its curve at mTime times mValue, e.g. curve 0.5 with mValueX 40
 * gives x 20. When mTime reaches 1, it clears IsAction and sends Msg to WhenOverCall. Go restarts
 * from 0, and Pause poses the scale at a chosen time.
 */
using UnityEngine;

public class TrackScale : Movment {
	
	public Transform TRoot;
	private float mTime = 0;
	public bool Test = false;
	private Vector3 FinalScale = Vector3.zero;
	
	public override void Go () {

		mTime = 0;
		Stop();
		IsAction = true;
	}
	
	public override void Go( float time ) {
		// Uint:frame.
		TimeScale = 1f / time;
		Stop();
		IsAction = true;
	}
	
	public override void Stop () {
		mTime = 0f;
		IsAction = false;
	}

	public bool GetTrackScale() {
		CheckScaleX();
		CheckScaleY();
		CheckScaleZ();
		TRoot.localScale = FinalScale;

		// mTime isn't clamped, so the last frame applies the curves at 1 or a little past it
		// before this returns false.
		if (mTime >= 1) {
			return false;
		}
		
		return true;
	}
	
	public void Pause( float TimePos ) {
		IsAction = false;
		mTime = TimePos;
		CheckScaleX();
		CheckScaleY();
		CheckScaleZ();
		TRoot.localScale = FinalScale;
	}

	public void CheckScaleX () {
		float factor = TrackX.Evaluate(mTime);
		FinalScale.x = factor * mValueX;
	}
	
	public void CheckScaleY () {
		float factor = TrackY.Evaluate(mTime);
		FinalScale.y = factor * mValueY;
	}
	
	public void CheckScaleZ () {
		float factor = TrackZ.Evaluate(mTime);
		FinalScale.z = factor * mValueZ;
	}


	public void SendMessage() {
		// GameObject.SendMessage calls the method named Msg on every component of WhenOverCall.
		if ( WhenOverCall != null ) {
				WhenOverCall.SendMessage(Msg);
		}
	}
	
	
	public void LateUpdate () {
		if (IsAction) {
			mTime += Time.deltaTime * TimeScale;
            if (!GetTrackScale()) {
				// IsAction is cleared before the message goes out, so a receiver's Go starts a new run.
				IsAction = false;
				SendMessage();
          	}
        }
	}
	
	public void Update () {
		if (Test) {
			Go();
			Test = false;
		}
	}
}
