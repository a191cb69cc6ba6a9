/*
 * Holds one skill slot's data plus a Key lock counter that drives its SkillCard cover. Lock counts
 * up and opens the cover, and UnLock counts down. ClearKey, also reached through AllStateUnLock,
 * zeroes the count and closes the cover.
 */
using UnityEngine;

public class Energy {
	
	public AxFrame     MainFrame;
    public bool        Check=false;
    public Texture     SkillICON;
    public Texture     Main_Icon=null;
    public eCardNature property=eCardNature.None;
	public QuType      Quality=QuType.BAI;
	public Ghost       GHOST;
	public skDt        CurrentSkDt;
	public SkillCard   SHELL;
	public string      Name="";
	public string      PetIconStr="";
	public string      PetICON="";
	public string      SkillIconStr="";
	public bool        Active=true;
	public int         Key=0;
    public bool isPresent = false;
	public Evn         Msg=new Evn();
	
	public void AllStateUnLock(){
		ClearKey();
	}
	
	public void Lock(){
		Key+=1;
		if(SHELL!=null){
			SHELL.OpenCover();
		}
	}
	
	public void UnLock(){
		Key-=1;
		// The cover closes only once the ghost's SkillKey is also at or below zero, and Key is
		// then clamped back to 0.
		if(GHOST.SkillKey<=0 && Key<=0){
			Key=0;
			if(SHELL!=null){
				SHELL.CloseCover();
			}
		}
	}
	
	public void ClearKey(){
		Key=0;
		if(SHELL!=null){
			SHELL.CloseCover();
		}
	}
}
