/*
 * Close attack at the target. Run records the primary target's body anchor, and OnTrigger spawns
 * the hit effect there, shakes the camera and delivers the skDt's effects.
 */
using UnityEngine;

public class skCloseAttackGround : sk {
   
	public	GameObject	  TxHit		    = null;
	
	private Vector3     TxLaunchAnchor = Vector3.zero;
	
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
		
		// The clone is deactivated while it moves, so its enable-time logic runs again at the
		// anchor instead of where Instantiate placed it.
		tx.SetActive(false);
		tx.transform.position 	= TxLaunchAnchor;
		tx.SetActive(true);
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
