/*
 * Beam presentation. Run captures the caster's head-up point and the target's body anchor.
 * LaunchTrigger spawns a beam at the head and links it to the target. OnTrigger spawns the hit
 * effect at the target and delivers the skDt's effects, with no camera shake.
 */
using UnityEngine;

public class skTheSunFlame : sk
{

    public GameObject	TxBody		= null;
    public GameObject	TxHit		= null;
    
	Vector3	TxBridgeAnchor = Vector3.zero;
	Vector3	TxLaunchAnchor = Vector3.zero;
    
	public override void	Run()
	{
		GetStartAnchor();
		GetLaunchAnchor();
		
        CmdReady();
        Next();
        
        
	}
	
	
    private void GetStartAnchor()
	{
        TxBridgeAnchor = CurrentDt.SKCaster.SHELL.CHARFRAME.HeadUp.position;			
	}
    
	
    private void GetLaunchAnchor()
	{
        TxLaunchAnchor = CurrentDt.PrimaryTarget.SHELL.CHARFRAME.BodyAnchor.position;			
	} 
    
    private void LaunchBody()
	{
        GameObject tx = (GameObject) Object.Instantiate(TxBody);

        tx.SetActive(false);
		tx.transform.position = TxBridgeAnchor;
		
		tx.SetActive(true);
		
        // The link end is set after activation, whereas the tracked projectiles in this set are
        // aimed while still inactive.
        tx.GetComponent<TxBeam>().SetLinkPos(TxLaunchAnchor);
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
