/*
 * Prepares the given monsters for capture. For each non-null member it sorts abilities by their
 * isActive code, doubles the display scale, records its name in StageData.CatchPetName and sets
 * its death show to CATCH.
 */
using UnityEngine;
using System.Collections.Generic;

// 抓寵格式學
// 首先要能判斷出可抓的寵物是誰出來，然後顯示在特寫上面，第二步就是閃縮射界面

public class CatchFormation : HxSingleton<CatchFormation> 
{
	public CatchFormation()
	{
	
	}

	// 開始可抓對象的介面
	public void StartFormat(List<Ghost>Member)
	{	
		for (int i = 0; i < Member.Count; i++) 
		{
			if(Member[i]!=null)
			{
				// 設定法球
				AbilityModePVP(Member[i]);
				// 設定大小
				Member[i].SHELL.ChangeScale(2.0f);

                // Overwritten per member, so the last non-null member's name remains.
                HxSingleton<StageData>.Ins.CatchPetName = Member[i].Name;

				Member[i].SHELL.DeadShow = Monster.DEADSHOW.CATCH;
			}
		}
		
	}

	// PVP方程式建構
	void AbilityModePVP(Ghost ghost)
	{

		// Sorts abilities by isActive code: 1 is appended to AutoAbility, while 3 and 4 fill the
		// passive slots, so the last match overwrites earlier ones.
		for (int i = 0; i < ghost.ABILITY. TotalAbility.Count; i++) 
		{
			skDt SKDt = ghost.ABILITY. TotalAbility[i];
			
			if( SKDt!=null)
			{
				// 檢查是不是自動技
				if(SKDt.SC.isActive==1)
				{
					ghost.ABILITY.AutoAbility.Add(SKDt);
				}
				
				// 檢查是不是第一條被動
				if(SKDt.SC.isActive==3)
				{
					ghost.ABILITY.PrimaryPassiveAbility = SKDt;
				}
				
				// 檢查是不是第二條被動
				if(SKDt.SC.isActive==4)
				{
					ghost.ABILITY.SecondaryPassiveAbility = SKDt;
				}
			}
		}

	}

	
}
