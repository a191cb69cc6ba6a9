/*
 * Multi-target presentation. Run records the step anchor of each secondary target, and
 * LaunchTrigger spawns one body effect at each anchor. OnTrigger delivers the skDt's effects with
 * no hit visual.
 */
using UnityEngine;
using System.Collections.Generic;

public class skWaterCannon : sk
{

    public GameObject	TxBody		= null;
    public GameObject	TxHit		= null;
    
	List<Vector3>	TxLaunchAnchor = new List<Vector3>();

	public override void	Run()
	{
		GetLaunchAnchor();
		
        CmdReady();
        Next();
        
        
	}
	
	
    private void GetLaunchAnchor()
	{
        // Cleared before refilling so only the current Run's targets get an effect. For two
        // secondary targets, two anchors are stored; an empty list spawns nothing.
        TxLaunchAnchor.Clear();
        for (int i = 0; i < CurrentDt.SecondryTarget.Count; i++)
        {
            TxLaunchAnchor.Add(CurrentDt.SecondryTarget[i].SHELL.CHARFRAME.StepAnchor.position);			
        }
        
	} 
    
    private void LaunchBody()
	{
        for (int i = 0; i < TxLaunchAnchor.Count; i++)
        {
            GameObject tx = (GameObject) Object.Instantiate(TxBody);
            tx.SetActive(false);
            tx.transform.position = TxLaunchAnchor[i];
            tx.SetActive(true);
        }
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
