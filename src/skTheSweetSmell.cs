/*
 * Area presentation centred on the caster's own side. Run captures the SelfCenter of the caster's
 * area and LaunchTrigger spawns the body effect there. OnTrigger spawns no hit visual and only
 * delivers the skDt's effects.
 */
using UnityEngine;

public class skTheSweetSmell : sk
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
		TxLaunchAnchor = CurrentDt.SKCaster.CurrentArea.SelfCenter.position;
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
