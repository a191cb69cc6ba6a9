/*
 * Shows an update prompt panel and raises events when its buttons are used. RequireUpdate shows
 * only the center button, while CanOrNotUpdate shows confirm and cancel instead. The button
 * methods raise their event only when it has a subscriber and do nothing otherwise.
 */
using UnityEngine;

public class UpdateGameManager : MonoBehaviour
{
	public delegate void UpdateGameOkCallBack();

	public delegate void ConfirmUpdateOkCallBack();

	public delegate void CancelUpdateOkCallBack();

	public static UpdateGameManager Ins;

	public GameObject centerObj;

	public GameObject confirmObj;

	public GameObject cancelObj;

	public UILabel tipsLabel;

	public event UpdateGameManager.UpdateGameOkCallBack updateGameOkCallBack;

	public event UpdateGameManager.ConfirmUpdateOkCallBack confirmUpdateOkCallBack;

	public event UpdateGameManager.CancelUpdateOkCallBack cancelUpdateOkCallBack;

	private void Awake()
	{
		// Each new instance replaces the static reference, so Ins points to the one that woke most
		// recently.
		UpdateGameManager.Ins = this;
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void RequireUpdate(string msg)
	{
		this.tipsLabel.text = msg;
		// Assumes the first child is the panel root, which must come first in the hierarchy.
		base.transform.GetChild(0).gameObject.SetActive(true);
		this.confirmObj.SetActive(false);
		this.cancelObj.SetActive(false);
		this.centerObj.SetActive(true);
	}

	public void CanOrNotUpdate(string msg)
	{
		this.tipsLabel.text = msg;
		base.transform.GetChild(0).gameObject.SetActive(true);
		this.confirmObj.SetActive(true);
		this.cancelObj.SetActive(true);
		this.centerObj.SetActive(false);
	}

	public void UpdateGame()
	{
		// The null check skips the call when no handler is attached, and this avoids a
		// NullReferenceException.
		if (this.updateGameOkCallBack != null)
		{
			this.updateGameOkCallBack();
		}
	}

	public void ConfirmUpdate()
	{
		if (this.confirmUpdateOkCallBack != null)
		{
			this.confirmUpdateOkCallBack();
		}
	}

	public void CancelUpdate()
	{
		if (this.cancelUpdateOkCallBack != null)
		{
			this.cancelUpdateOkCallBack();
		}
	}
}
