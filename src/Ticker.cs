/*
 * Per-instance timer: Count adds Time.deltaTime and returns true, resetting to 0, once the given
 * time is reached.
 */
using UnityEngine;

public class Ticker {

	private float mTime;
	private bool isCount;

	public Ticker() {
	}

	public bool Count(float time) {
		mTime += Time.deltaTime;
		// E.g. Count(1f) with 0.3s frames fires on the fourth frame at 1.2, and the extra 0.2 is
		// dropped.
		if (mTime >= time) {
			mTime = 0f;
			return true;
		}
		return false;
	}

 	public void Reset() {
 		mTime = 0f;
 	}
 	
 }
