/*
 * Rolls an object around an anchor point on the world z axis, easing toward a target angle. RollTo
 * works out how far to turn and sets Action, and Update then calls Progress each frame until the
 * remaining angle is used up.
 */
using UnityEngine;

public class CircleLink : MonoBehaviour {

	public enum TURN{
		Left,
		Right,
	}
	public TURN turn;
	
	public bool Test ;
	
	//Root
	public GameObject TRoot;
	//Center Of Sector
	public Transform LinkAnchor;
	
	public bool Action;
	
	private float Angle;
	private float mAngle;

	public Vector3 CurrentAngle = Vector3.zero;
	public Vector3 TargetAngle = Vector3.zero;
	
	//Switch Config
	public float ActionTime = 0.2f;
	private float Cycle = 360;
	private Vector3 Axis = Vector3.forward;
	private Vector3 RollAngle = Vector3.zero;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Action){
			this.Progress();
		}
	}

	
	public void RollTo(Vector3 targetAngle , Transform anchor)
	{
		LinkAnchor = anchor;
		CurrentAngle = transform.eulerAngles;
		TargetAngle = targetAngle;
		// The Scale by Axis keeps only z. Left maps it into 0..360: target z 10 from current z 350
		// gives (-340 + 360) % 360 = 20 degrees. A sum below zero stays negative under C# %, so
		// mAngle starts at or below 0.001 and the roll ends on its first frame.
		RollAngle = targetAngle - CurrentAngle;
		RollAngle.Scale(Axis);
		
		switch(turn){
		case TURN.Left:
			
			Angle = (RollAngle.z + Cycle);
			Angle = Angle % Cycle;
			break;
		case TURN.Right:
			break;			
		}
		mAngle = Angle;
		Action = true;
	}
	
	void Progress()
	{
		if(Action){
			
			// Each frame removes dt/ActionTime of what remains, so the turn slows near the target.
			// With ActionTime 0.2 and dt 0.02, a 20 degree roll turns 2, then 1.8, and so on.
			float stepAngle = mAngle *Time.deltaTime /ActionTime;
			switch(turn){
			case TURN.Left:
				
					mAngle -= stepAngle;
					if(mAngle <=0.001f){
						stepAngle += mAngle;
						Action = false;
					}else {
						transform.RotateAround(LinkAnchor.position , Vector3.forward, stepAngle);
					}
					
				break;
				
			}
		}
	}
}
