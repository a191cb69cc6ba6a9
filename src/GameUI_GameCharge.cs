using UnityEngine;

public class GameUI_GameCharge : MonoBehaviour
{
	public static GameUI_GameCharge Ins;

	// Stands for the charge panel until the recharge screens come in; only its Init is called here.
	public GameUI_PayCard chargeCtrl;
}
