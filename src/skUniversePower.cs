/*
 * Field-wide presentation. Run records the centre of the caster's area. LaunchTrigger hides the
 * land and spawns the body effect there. OnTrigger shows the land again before delivering the
 * skDt's effects.
 */
using UnityEngine;

public class skUniversePower : sk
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
        TxLaunchAnchor = CurrentDt.SKCaster.CurrentArea.Center.position;			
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
        // The land is hidden here and shown again in OnTrigger, so it stays absent between the
        // launch and trigger cmds.
        HxSingleMono<LandController>.Ins.Hide();
        LaunchBody();
	}
    
	public override void OnTrigger()
	{
        TxExplow();
        HxSingleMono<LandController>.Ins.Show();
        CurrentDt.OnTrigger();
	}
}
