/*
 * Thrown projectile that lands at the target's feet. Run records the caster's launch anchor and
 * the primary target's step anchor. LaunchTrigger fires a tracked projectile toward that step
 * point. OnTrigger spawns the hit effect there and delivers the skDt's effects.
 */
using UnityEngine;

public class skThrowMud : sk
{

    public GameObject	TxBody		= null;
    public GameObject	TxHit		= null;
	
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
        TxLaunchAnchor = CurrentDt.PrimaryTarget.SHELL.CHARFRAME.StepAnchor.position;			
	} 
    
    private void LaunchBody()
	{
        GameObject tx = (GameObject) Object.Instantiate(TxBody);
        tx.SetActive(false);
		tx.transform.position = CurrentDt.SKCaster.SHELL.CHARFRAME.LaunchAnchor.position;
		
		Launcher = tx.GetComponent<TrackMovement>();
        Launcher.Launch(TxLaunchAnchor);
		
		
		tx.SetActive(true);
		
	}
    
	
    private void TxExplow()
	{
		GameObject tx = (GameObject) Object.Instantiate(TxHit);
		// The clone is moved while already active, so anything it does on enable happens at its
		// prefab position before this move.
		tx.transform.position = TxLaunchAnchor;
	}
    
    
    public override void LaunchTrigger()
	{
        LaunchBody();
	}
    
	public override void OnTrigger()
	{
        TxExplow();
        CurrentDt.OnTrigger();
	}
}
