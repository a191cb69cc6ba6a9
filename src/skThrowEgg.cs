/*
 * Area throw over the secondary targets. Run records the body anchor of each secondary target, and
 * LaunchTrigger spawns the body effect at the TargetCenter of the caster's area. OnTrigger spawns
 * one hit effect per recorded anchor and then delivers the skDt's effects.
 */
using UnityEngine;
using System.Collections.Generic;

public class skThrowEgg : sk
{

    public GameObject	TxBody		= null;
    public GameObject	TxHit		= null;
    
	Vector3	     TxStartAnchor = Vector3.zero;
	List<Vector3>	TxLaunchAnchor = new List<Vector3>();
    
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
        // The list is cleared first so anchors from an earlier Run don't pile up. With no
        // secondary targets, no hit effects appear, but the effects are still delivered.
        TxLaunchAnchor.Clear();
        for (int i = 0; i < CurrentDt.SecondryTarget.Count; i++)
        {
            TxLaunchAnchor.Add(CurrentDt.SecondryTarget[i].SHELL.CHARFRAME.BodyAnchor.position);			
        }
        
	} 
    
   
	
    private void TxExplow()
	{
        for (int i = 0; i < TxLaunchAnchor.Count; i++)
        {
            GameObject tx = (GameObject) Object.Instantiate(TxHit);
            tx.SetActive(false);
            tx.transform.position = TxLaunchAnchor[i];
            tx.SetActive(true);
        }
        
	}
    
    
    private void LaunchBody()
	{
        GameObject tx = (GameObject) Object.Instantiate(TxBody);
        tx.SetActive(false);
		tx.transform.position = CurrentDt.SKCaster.CurrentArea.TargetCenter.position;
		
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
