/*
 * Animates a UISprite's full colour. Each channel is its curve at mTime times a multiplier: TrackX
 * and mValueX for red, TrackY and mValueY for green, TrackZ and mValueZ for blue, TrackAlpha and
 * AlphaValue for alpha. Show and Hide set the start point and direction and start the Action
 * coroutine, which steps mTime once per frame until it clamps at 0 or 1.
 */
using UnityEngine;
using System.Collections;


public class TrackColor : Movment {
	
	
	
	public enum STATE {SHOW, HIDE }
	public UISprite ICON;
	public STATE NowState;
	private Color FinalColor = Color.white;
	public float AlphaValue;						// Uint:0 ~ 1.
	public AnimationCurve TrackAlpha = new AnimationCurve();

	private float mTime;
	private float DirTime = 1f;						// Show or Hide;			
	public bool Test = false;
	
	
	public void Show () {
		NowState = STATE.SHOW;
		mTime = 0f;
		DirTime = 1f;
		// A run still going carries on from the new start, so only one loop steps mTime.
		if (!IsAction) {
			StartCoroutine(Action());
		}
	}
	
	public void Hide () {
		NowState = STATE.HIDE;
		mTime = 1f;
		DirTime = -1f;
		if (!IsAction) {
			StartCoroutine(Action());
		}
	}
	
	
	
	/// <summary>
	/// Clearing IsAction ends the coroutine's loop when it next resumes.
	/// </summary>
	public override void Stop() {
		IsAction = false;
	}
	
	
	
	private bool CheckTrackColor() {
		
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
	
	
	/// <summary>
	/// E.g. TrackX at 0.5 returning 0.8 with mValueX 1 gives red 0.8.
	/// </summary>
	public void CheckColor(float TimePos) {
		mTime = TimePos;
		CheckColorR();
		CheckColorG();
		CheckColorB();
		CheckAlpha();
		ICON.color = FinalColor;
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

	
	public void Update() {
		if (Test) {
			Show();
			Test = false;
		}
	}
}
