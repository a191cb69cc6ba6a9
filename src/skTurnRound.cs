/*
 * Self-centred presentation. Run records the caster's head-up point and LaunchTrigger spawns the
 * body effect there. OnTrigger shows nothing extra and only delivers the skDt's effects.
 */
using UnityEngine;

public class skTurnRound : sk
{

    public GameObject	TxBody		= null;
    public GameObject	TxHit		= null;
    
	Vector3	TxLaunchAnchor = Vector3.zero;
    
	public override void	Run()
	{
		GetLaunchAnchor();
		
        CmdReady();
        Next();
	}
	
	
    private void GetLaunchAnchor()
	{
		// The point is captured once at Run, so the effect stays where the head was at that moment
		// rather than following it.
		TxLaunchAnchor = CurrentDt.SKCaster.SHELL.CHARFRAME.HeadUp.position;
	} 
    
    private void LaunchBody()
	{
        GameObject tx = (GameObject) Object.Instantiate(TxBody);
		
        tx.SetActive(false);
		tx.transform.position = TxLaunchAnchor;
		tx.SetActive(true);
        
	}
    
	
    private void TxExplow()
	{
		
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
