/*
 * Close attack on the target's body. Run captures the primary target's body anchor before the cmds
 * run. OnTrigger spawns the hit effect there, shakes the camera and then lets the skDt apply its
 * pending effects.
 */
using UnityEngine;

public class skCloseAttackBody : sk {
   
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
		
		tx.transform.position 	= TxLaunchAnchor;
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
