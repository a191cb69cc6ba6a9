/*
 * Jet presentation from the caster's body to the target's. Run records both body anchors.
 * LaunchTrigger spawns a jet parented to the caster's body anchor and launches it toward the
 * target. OnTrigger spawns the hit effect at the target and delivers the skDt's effects.
 */
using UnityEngine;

public class skWaterJet : sk
{

    public GameObject	TxBody		= null;
    public GameObject	TxHit		= null;
	
	Vector3     TxStartAnchor = Vector3.zero;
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
        TxStartAnchor = CurrentDt.SKCaster.SHELL.CHARFRAME.BodyAnchor.position;			
	}
    
	
    private void GetLaunchAnchor()
	{
        TxLaunchAnchor = CurrentDt.PrimaryTarget.SHELL.CHARFRAME.BodyAnchor.position;			
	} 
    
    private void LaunchBody()
	{
		TrackMovement	   tm = null;
		GameObject tx = (GameObject) Object.Instantiate(TxBody);

        tx.SetActive(false);
		// Parenting makes the jet follow the caster's body anchor from then on. Its world position
		// is then set to the start anchor captured in Run.
		tx.transform.parent = CurrentDt.SKCaster.SHELL.CHARFRAME.BodyAnchor.transform;
		tx.transform.localPosition = Vector3.zero;
		
        tx.transform.position = TxStartAnchor;
		
		tx.SetActive(true);

		tm 			= tx.GetComponent<TrackMovement>();
		tm.TRoot 	 = CurrentDt.SKCaster.SHELL.transform;
        tm.Launch (TxLaunchAnchor);
        
        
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
        CurrentDt.OnTrigger();
	}
}
