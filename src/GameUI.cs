using UnityEngine;

/// <summary>
/// Base of every screen: opening and closing, the callbacks a screen subscribes, and the opening
/// animation (the background grows, then the controls show after ctrlAppearTime).
/// </summary>
public class GameUI : MonoBehaviour
{
	public GameObject uiCtrl;
	public TweenScale mainBG;
	public float ctrlAppearTime;
	public bool beOpen;

	public void OpenUI()
	{
		OpenUI(GameUIType.NONE);
	}

	public virtual void OpenUI(GameUIType type)
	{
		AppearUI();
	}

	public virtual void CloseUI(GameUIType type)
	{
		HideUI();
	}

	public virtual void Init()
	{
	}

	public virtual void InitCallBack()
	{
	}

	public virtual void UnitCallBack()
	{
	}

	public virtual void HideUI()
	{
		if (uiCtrl != null)
		{
			uiCtrl.SetActive(false);
		}
	}

	public virtual void AppearUI()
	{
		if (uiCtrl != null)
		{
			uiCtrl.SetActive(true);
		}
	}

	public virtual void PlayerUIAnimation()
	{
		if (mainBG != null)
		{
			mainBG.Reset();
			mainBG.Play(true);
		}
		if (uiCtrl != null)
		{
			uiCtrl.SetActive(false);
			Invoke("UICtrlShow", ctrlAppearTime);
		}
	}

	public virtual void UICtrlShow()
	{
		uiCtrl.SetActive(true);
	}
}
