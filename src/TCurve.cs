/*
 * Holds an AnimationCurve with a duration and a from and a to value for other code to read.
 */
using UnityEngine;

public class TCurve : MonoBehaviour {

	public AnimationCurve AlphaCurve; 

	public float Dur = 1f;

	public float From = 1f;							// Egt起始Alpha.
	public float To = 1f;							// Egt结束Alpha.

	void Update () {

	}
	
	public void Evaluate() {

	}
}
