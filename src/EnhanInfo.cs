/*
 * Shows a signed enhancement number with colour tweens. ChangeValue writes the value with its sign
 * and fades it in, or fades it out at zero. MoveAway and Stand play the position tween forward or
 * back.
 */
using UnityEngine;

public class EnhanInfo : MonoBehaviour {
	public UILabel           VALUE;
	
	public bool Visible=false;
	
	public TweenColor[] ColorTweener;
	public TweenPosition PositionTweener;
	
	public void Clear(){
		Hide();
		ChangeValue(0);
	}
	
	public void MoveAway(){
		PositionTweener.Play(true);
	}
	
	public void Stand(){
		PositionTweener.Play(false);
	}
	
	public void ChangeValue(int Value){
		if(Value<0){
			VALUE.text=Value.ToString();
			Show();
		}

		if(Value>0){
			VALUE.text="+"+Value.ToString();
			Show();
		}
		
		// At zero the label keeps its previous text; only the fade-out runs.
		if(Value==0){
			Hide();
		}
	}
	
	public void Show(){
		for(int i=0 ; i < ColorTweener.Length ; i++){
			ColorTweener[i].Play(true);
		}
		Visible=true;
	}
	
	public void Hide(){
		for(int i=0 ; i < ColorTweener.Length ; i++){
			ColorTweener[i].Play(false);
		}
		Visible=false;
	}
}
