/*
 * Creates and tracks MonInfo health bars under TRoot. HPLock clones the InfoGO prefab that matches
 * the ghost's quality, arms it with Online and keeps it in INFOList for Show and Hide. Open and
 * Close toggle the whole root.
 */
using UnityEngine;
using System.Collections.Generic;

public class PetInfoLayer : HxSingleMono<PetInfoLayer> {
	public GameObject TRoot;
	public List<GameObject> InfoGO = new List<GameObject>();
	List<MonInfo> INFOList=new List<MonInfo>();
	
	public MonInfo HPLock(Ghost GHOST){
		GameObject sample=null;
		// Prefab slots by quality: LV 0, BAI 1, ZI 2, CHENG and ALL 3, LAN 4.
		switch(GHOST.Base.quality){
			case QuType.BAI: sample=CopyGo(InfoGO[1]); break;
			case QuType.LV:  sample=CopyGo(InfoGO[0]); break;
			case QuType.LAN: sample=CopyGo(InfoGO[4]); break;
			case QuType.ZI:  sample=CopyGo(InfoGO[2]); break;
			case QuType.CHENG: case QuType.ALL:   sample=CopyGo(InfoGO[3]); break;
		}
		sample.transform.parent=TRoot.transform;
		MonInfo INFO=sample.GetComponent<MonInfo>();
		INFO.Online(); 
		INFOList.Add(INFO);
		return INFO;
	}
	
	public GameObject CopyGo(GameObject go){
		return (GameObject)(GameObject.Instantiate(go));
	}
	
	public void Show(){
		for(int i=0 ; i < INFOList.Count ; i++){
			// Destroyed entries compare equal to null in Unity and are skipped, though they stay
			// in the list.
			if(INFOList[i]!=null){
				INFOList[i].Show();
			}			
		}
	}
	
	public void Hide(){
		for(int i=0 ; i < INFOList.Count ; i++){
			if(INFOList[i]!=null){
				INFOList[i].Hide();
			}			
		}
	}
	
	public void Open(){
		TRoot.SetActive(true);
	}
	
	public void Close(){
		TRoot.SetActive(false);
	}
}
