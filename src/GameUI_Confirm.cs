/*
 * A confirm pop-up: SetConfirm writes the text and picks its buttons by kind, and either button
 * destroys the pop-up, then raises its event.
 */
using UnityEngine;

public class GameUI_Confirm : MonoBehaviour
{
	public delegate void ClickConfirmCallBack();

	public delegate void ClickCancelCallBack();

	public static GameUI_Confirm Ins;

	public UILabel infoLabel;

	public GameObject confirmObj;

	public GameObject cancelObj;

	public GameObject centerObj;

	public event ClickConfirmCallBack clickConfirmCallBack;

	public event ClickCancelCallBack clickCancelCallBack;

	private void Awake()
	{
		Ins = this;
	}

	public void SetConfirm(GameConfirmType type, string info)
	{
		infoLabel.text = info;
		// ALL shows confirm and cancel, CENTER only the center button; any other kind, such as
		// SHOW, shows none of them.
		confirmObj.SetActive(type == GameConfirmType.ALL);
		cancelObj.SetActive(type == GameConfirmType.ALL);
		centerObj.SetActive(type == GameConfirmType.CENTER);
	}

	public void ClickConfirm()
	{
		Destroy(gameObject);
		if (clickConfirmCallBack != null)
		{
			clickConfirmCallBack();
		}
	}

	public void ClickCancel()
	{
		Destroy(gameObject);
		if (clickCancelCallBack != null)
		{
			clickCancelCallBack();
		}
	}
}
