/*
 * Eases TRoot's localScale toward a target with Vector3.SmoothDamp. ScaleTo sets the target and
 * turns Act on. Each LateUpdate rereads the scale and steps until the rate of change falls to 0.1
 * or below, then snaps to the target and stops.
 */
using UnityEngine;

public class SmoothScale : MonoBehaviour 
{
	public float ActionTime = 1.0f;

	public GameObject TRoot;

	public Vector3 CurrentValue;

	public Vector3 TargetValue;

	/// <summary>
	/// Rate of change kept between SmoothDamp calls; neither ScaleTo nor Stop resets it.
	/// </summary>
	public Vector3 V;

	public bool Act = false;

	public enum MoveType
	{
		Local,
		
		World
	}
	
	public MoveType moveType = MoveType.World;
	
	void Start () 
	{
	
	}
	
	void LateUpdate () 
	{
		// Pressing the D key scales the object back to 1, in the editor only.
		if(Application.isEditor && Input.GetKeyDown(KeyCode.D))
		{
			ScaleTo(new Vector3(1.0f,1.0f,1.0f));
		}

		if(Act)
		{
			Process();
		}
	}

	public void Stop()
	{
		Act = false;
	}

	public void ScaleTo(Vector3 Value)
	{
		Act = true;
		
		TargetValue = Value;
		
		GetCurrentValue();
	}
	
	/// <summary>
	/// Both moveType cases read localScale, and Process writes localScale in both, so the two modes
	/// act alike.
	/// </summary>
	private void GetCurrentValue()
	{
		switch(moveType)
		{
		case MoveType.Local:
			
			CurrentValue = TRoot.transform.localScale;
			
			break;
		case MoveType.World:
			
			CurrentValue = TRoot.transform.localScale;
			
			break;
		}
	}
	
	private void Process()
	{
		GetCurrentValue();
		
		Vector3 NScale = Vector3.SmoothDamp(CurrentValue,TargetValue,ref V,ActionTime);
		
		switch(moveType)
		{
		case MoveType.Local:
			
			if(Mathf.Abs(V.magnitude) <= 0.1f)
			{
				Act = false;
				
				NScale = TargetValue;
			}
			
			TRoot.transform.localScale = NScale;
			
			break;
		case MoveType.World:
			
			if(Mathf.Abs(V.magnitude) <= 0.1f)
			{
				Act = false;
				
				NScale = TargetValue;
			}
			
			TRoot.transform.localScale = NScale;
			
			break;
		}
	}
}
