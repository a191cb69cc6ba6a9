/*
 * Toggles a pop-out frame. Opening grows the frame tween to 425 by 270 with a bounce over 0.7 s,
 * shows the qipao sprite and reveals the icons 0.6 s later, which also clears the main manager's
 * beLock. Closing hides the icons, cancels a pending reveal and shrinks the frame linearly in 0.3
 * s, or in 0.01 s for CloseSoon. beOpen holds the current state, and BeClick flips it.
 */
using UnityEngine;

public class GameUI_GameZhengBa : GameUI 
{
	public TweenScale scale;
	public TweenScale[] icons;
	public UISprite qipao;

	public override void OpenUI (GameUIType _type)
	{
		base.OpenUI (_type);
		BeClick ();
	}
	
	public override void CloseUI (GameUIType type)
	{
		base.CloseUI (type);
		IconDisAppear ();
		KuangClose ();
		this.beOpen = false;
		// CloseUI also resets the main manager's current type to NONE, which Close and CloseSoon
		// leave as it is.
		GameUI_MainManager.uiManager.nowType = GameUIType.NONE;
	}

	public void Open()
	{
		this.beOpen = true;
		KuangOpen ();
		// The icon reveal is delayed 0.6 s, so the icons appear near the end of the 0.7 s frame
		// growth.
		Invoke ("IconAppear", 0.6f);
	}

	public void Close()
	{
		this.beOpen = false;
		IconDisAppear ();
		KuangClose ();
	}

	public void CloseSoon()
	{
		this.beOpen = false;
		IconDisAppear ();
		KuangCloseSoon ();
	}

	public void BeClick()
	{
		if (beOpen) 
		{
			this.beOpen = false;
			IconDisAppear ();
			KuangClose ();
		} 
		else 
		{
			this.beOpen = true;
			KuangOpen ();
			Invoke ("IconAppear", 0.6f);
		}
	}

	private void KuangOpen()
	{
		this.scale.gameObject.SetActive (true);
		this.scale.from = new Vector3 (1f, 1f, 1f);
		this.scale.to = new Vector3 (425f, 270f, 1f);
		this.scale.callWhenFinished = "KuangOpenOver";
		this.scale.method = UITweener.Method.BounceIn;
		this.scale.duration = 0.7f;
		this.scale.Reset ();
		this.scale.Play (true);
		this.qipao.enabled = true;
	}

	private void KuangClose()
	{
		this.scale.to = new Vector3 (1f, 1f, 1f);
		this.scale.from = new Vector3 (425f, 270f, 1f);
		this.scale.Reset ();
		this.scale.Play (true);
		this.scale.callWhenFinished = "KuangCloseOver";
		this.scale.method = UITweener.Method.Linear;
		this.scale.duration = 0.3f;
		this.qipao.enabled = false;
		this.beOpen = false;
	}

	private void KuangCloseSoon()
	{
		this.scale.to = new Vector3 (1f, 1f, 1f);
		this.scale.from = new Vector3 (425f, 270f, 1f);
		this.scale.Reset ();
		this.scale.Play (true);
		this.scale.callWhenFinished = "KuangCloseOver";
		this.scale.method = UITweener.Method.Linear;
		this.scale.duration = 0.01f;
		this.qipao.enabled = false;
		this.beOpen = false;
	}

	private void KuangOpenOver()
	{

	}

	private void KuangCloseOver()
	{
		// Open and close share one tween, so the target scale tells them apart: only a shrink,
		// whose target x is 1, deactivates the frame.
		if (this.scale.to.x == 1f) 
		{
			this.scale.gameObject.SetActive (false);
		}
	}

	private void IconAppear()
	{
		foreach (TweenScale icon in icons) 
		{
			icon.gameObject.SetActive(true);
			icon.Reset();
			icon.Play(true);
		}
		GameUI_MainManager.uiManager.beLock = false;
	}

	private void IconDisAppear()
	{
		// A reveal still pending from an open less than 0.6 s ago is dropped with the close.
		CancelInvoke ("IconAppear");
		foreach (TweenScale icon in icons) 
		{
			icon.gameObject.SetActive(false);
		}
	}
}
