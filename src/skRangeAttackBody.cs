/*
 * Ranged projectile presentation. Run records the caster's launch anchor and the primary target's
 * body anchor, then steps the cmds. LaunchTrigger fires a tracked projectile from the caster
 * toward the target. OnTrigger spawns the hit effect at the target, shakes the camera and delivers
 * the skDt's effects.
 */
using UnityEngine;

public class skRangeAttackBody : sk {
   
    public	GameObject	TxBody		= null;
	public	GameObject	TxHit		= null;
	
	TrackMovement		Launcher	= null;
	Vector3	     TxStartAnchor = Vector3.zero;
	Vector3     TxLaunchAnchor = Vector3.zero;
	
	public override void	Run()
	{
		GetStartAnchor();
		GetLaunchAnchor();
		
        CmdReady();
        Next();
	}
	
	
    private void GetStartAnchor()
	{
        TxStartAnchor = CurrentDt.SKCaster.SHELL.CHARFRAME.LaunchAnchor.position;			
	}
    
	
    private void GetLaunchAnchor()
	{
        TxLaunchAnchor = CurrentDt.PrimaryTarget.SHELL.CHARFRAME.BodyAnchor.position;			
	} 
    
    private void LaunchBody()
	{
        GameObject tx = (GameObject) Object.Instantiate(TxBody);
        tx.SetActive(false);
		tx.transform.position = CurrentDt.SKCaster.SHELL.CHARFRAME.LaunchAnchor.position;
		
		Launcher = tx.GetComponent<TrackMovement>();
        // The destination is the point captured in Run, so later movement of the target is not
        // followed. Launch receives it before the projectile is activated.
        Launcher.Launch(TxLaunchAnchor);
		
		tx.SetActive(true);
		
	}
    
	
    private void TxExplow()
	{
		GameObject tx = (GameObject) Object.Instantiate(TxHit);
		
        tx.SetActive(false);
		tx.transform.position = TxLaunchAnchor;
		tx.SetActive(true);
	}
    
    
    public override void LaunchTrigger()
	{
        LaunchBody();
	}
    
	public override void OnTrigger()
	{
        TxExplow();
        
        HxSingleMono<Camera3D>.Ins.Shock();
        CurrentDt.OnTrigger();
	}	
}
