/*
 * Fades a UILabel's alpha along TrackAlpha. Show runs mTime from 0 up to 1 and Hide from 1 down to
 * 0, and LateUpdate steps it while IsAction is set. Each step writes TrackAlpha(mTime) times
 * AlphaValue into FinalColor's alpha and assigns FinalColor to the label. Show and Hide first copy
 * the label's colour, so its red, green and blue stay as they were.
 */
using UnityEngine;
using System.Collections;


public class FontColor : Movment {
	
	
	
	public enum STATE {SHOW, HIDE }
	public UILabel font;
	public STATE NowState;
	private Color FinalColor = Color.white;
	public float AlphaValue;						// Uint:0 ~ 1.
	public AnimationCurve TrackAlpha = new AnimationCurve();

	private float mTime;
	private float DirTime = 1f;						// Show or Hide;			
	public bool Test = false;
	
	public bool CheckTrackColor() {
		
		// DirTime sets the direction, and TimeScale 2 covers the track in half a second. Reaching
		// either end clamps, applies that end once more and returns false.
		mTime += Time.deltaTime * TimeScale * DirTime;
		if (mTime >= 1) {
			mTime = 1f;
			CheckColor(mTime);
			return false;
		}else if (mTime <= 0){
			mTime = 0f;
			CheckColor(mTime);
			return false;
		}
		CheckColor(mTime);
		return true;
		
	}
	private void CheckColorR() {
		float factor = TrackX.Evaluate(mTime);
		FinalColor.r = factor * mValueX;
	}
	private void CheckColorG() {
		float factor = TrackY.Evaluate(mTime);
		FinalColor.g = factor * mValueY;
	}
	private void CheckColorB() {
		float factor = TrackZ.Evaluate(mTime);
		FinalColor.b = factor * mValueZ;
	}
	private void CheckAlpha() {
		float factor = TrackAlpha.Evaluate(mTime);
		FinalColor.a = factor * AlphaValue;
	}
	
	
	public void CheckColor(float TimePos) {
		mTime = TimePos;
		CheckAlpha();
		font.color = FinalColor;
	}
	
	
	public void LateUpdate() {
		if (IsAction) {
			if (!CheckTrackColor()) {
				IsAction = false;
			}
		}
	}
	
	
	// Control
	IEnumerator Action () {
		
		IsAction = true;
		while(IsAction)
		{
			// If its over, skip.
			if (!CheckTrackColor()) {
				IsAction = false;
			}
			
			yield return true;
		}
	}
	
	
	// Control::Flash.
	
	public void Show() {
		FinalColor = font.color;
		NowState = STATE.SHOW;
		mTime = 0f;
		DirTime = 1f;
		IsAction = true;
	}
	
	public void Hide () {
		FinalColor = font.color;
		NowState = STATE.HIDE;
		mTime = 1f;
		DirTime = -1f;
		IsAction = true;
	}
	
	
	
	public override void Stop() {
		IsAction = false;
	}
	
	public void Update() {
		// Setting Test in the inspector runs Show once.
		if (Test) {
			Show();
			Test = false;
		}
	}
}
