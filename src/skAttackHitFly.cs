/*
 * Hit-fly attack presentation. Run records the primary target's body anchor and then steps the
 * cmds. OnTrigger spawns the hit effect at that anchor, shakes the camera and delivers the skDt's
 * pending effects.
 */
using UnityEngine;

public class skAttackHitFly : sk {
    
	public	GameObject	TxHit		= null;
    public	GameObject	TxBody		= null;
	
	TxExplowAss Launcher  = null;
	Vector3     TxLaunchAnchor = Vector3.zero;
	
	public override void	Run()
	{
		GetLaunchAnchor();
		
        CmdReady();
        Next();
	}
	
	
    private void GetLaunchAnchor()
	{
        TxLaunchAnchor = CurrentDt.PrimaryTarget.SHELL.CHARFRAME.BodyAnchor.position;			
	} 
	
    private void TxExplow()
	{
		GameObject	        tx   = (GameObject)Object.Instantiate( TxHit );
		// The clone stays inactive until it has been moved to the anchor, so it enables there
		// before ExplowAss is given the target's transform.
		tx.SetActive(false);
		
		tx.transform.position 	= TxLaunchAnchor;
		
		Launcher 			= tx.GetComponent<TxExplowAss>();

		tx.SetActive(true);
		
		Launcher.ExplowAss(CurrentDt.PrimaryTarget.SHELL.transform);
		
	}
    
	public override void LaunchTrigger()
	{
        
	}

	public override void OnTrigger()
	{
        TxExplow();
        HxSingleMono<Camera3D>.Ins.Shock();
        CurrentDt.OnTrigger();
	}	
}
