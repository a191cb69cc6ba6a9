/*
 * Shows the PVB result panel filled from GameInfect's last hit data. On closing, it goes back to
 * the fight-home scene, or, after a loss where JudeInfectMessageIsSelf holds, shows the friend
 * invite panel.
 */
using UnityEngine;

public class PVBResult : HxSingleMono<PVBResult>
{
	public GameObject ResultTable;
	public GameObject InviteTable;
	
	public UILabel LB_MyPrestigeRank;
	public UILabel LB_GetPrestige;
	public UILabel LB_ScoreHp;
	
	public BoxCollider COVER;
	public void Open()
	{

		ServerInfectHit hitData = GameInfect.Instance.TempHitData;
		// Without hit data the labels keep whatever text they last had.
		if (hitData != null) {
			LB_MyPrestigeRank.text = hitData.rankPrestige.ToString();
			LB_GetPrestige.text = hitData.gainPrestige.ToString();
			LB_ScoreHp.text = hitData.leftHp.ToString();
		}
		COVER.enabled = true;
		ResultTable.SetActive (true);
	}



	public void Close()
	{
		ResultTable.SetActive (false);

		if(HxSingleton<Stage>.Ins.Result){
			//成功
			PELTERIA_SceneManager.Ins.LoadFightGomeBackScene();
		}else{
			//失败
			if(GameInfect.Instance.JudeInfectMessageIsSelf()){
				InviteTable.SetActive(true);
			}else{
				PELTERIA_SceneManager.Ins.LoadFightGomeBackScene();
			}
		}
		
	}
	
}
