/*
 * Base component for curve-driven effects. It holds the running flag, the time scale, three curves
 * each scaled by its mValue, and the WhenOverCall object and Msg for an end message. Its virtual
 * Go, Back and Stop overloads do nothing unless a subclass overrides them.
 */
using UnityEngine;

public class Movment : MonoBehaviour {
	
	public bool IsAction = false;
	public GameObject WhenOverCall;

    public string Discription = string.Empty;
	
	public float TimeScale = 1f;
	public float mValueX = 40f;	
	public AnimationCurve TrackX = new AnimationCurve();
	public float mValueY = 40f;
	public AnimationCurve TrackY = new AnimationCurve();
	public float mValueZ = 40f;
	public AnimationCurve TrackZ = new AnimationCurve();
	public float Delay = 1f;
	public string Msg = string.Empty;
	
	
	virtual public void Go( float time ) {
		
	}
	virtual public void Stop () {
		
	}
	virtual public void Go () {
		
	}
	virtual public void Back () {
		
	}
	virtual public void Go (Transform Target) {	
		
	}
	virtual public void Back (Transform Target) {
		
	}
}
