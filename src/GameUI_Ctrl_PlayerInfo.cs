/*
 * The lobby's player info, where the first-pay award shows only while its state is NOGETAWARD.
 */
using UnityEngine;

public class GameUI_Ctrl_PlayerInfo : MonoBehaviour
{
	public static GameUI_Ctrl_PlayerInfo Ins;

	public UILabel upBoardInfo;

	public GameObject firstPayAwardObj;

	private void Awake()
	{
		Ins = this;
	}

	public void SetFirstPayState(FirstPayState state)
	{
		firstPayAwardObj.SetActive(state == FirstPayState.NOGETAWARD);
	}
}
