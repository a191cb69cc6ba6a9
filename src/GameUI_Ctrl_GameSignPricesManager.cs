/*
 * Gives each slot its array position as index and initialises it, so slot i shows sign-in item i.
 */
using UnityEngine;
/// <summary>
/// 签到宝箱管理器
/// </summary>
public class GameUI_Ctrl_GameSignPricesManager : MonoBehaviour
{
	public GameUI_Ctrl_GameSignPrices[] signPrices;

	public void Init()
	{
		for (int i = 0; i < signPrices.Length; i++)
		{
			GameUI_Ctrl_GameSignPrices ctrl = signPrices[i];
			ctrl.index = i;
			ctrl.Init();
		}
	}
}
