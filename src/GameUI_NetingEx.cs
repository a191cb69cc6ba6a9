/*
 * Shows or hides the waiting object netingObj; Ins points at the last instance to wake.
 */
using UnityEngine;

public class GameUI_NetingEx : MonoBehaviour
{
	public static GameUI_NetingEx Ins;

	public GameObject netingObj;

	private void Awake()
	{
		Ins = this;
	}

	public void AppearNetingUI()
	{
		netingObj.SetActive(true);
	}

	public void HideNetingUI()
	{
		netingObj.SetActive(false);
	}
}
