/*
 * Turns on automatic card launching for VIP players and keeps the on/off choice in PlayerPrefs
 * under "AutoGame". Start restores it through Online and OnPress. Each Update drains the
 * AutoSystem queue, then calls AutoProgress. While auto is on and the pusher holds cards,
 * AutoProgress waits one second on Delay and queues five LaunchCard calls, each pressing the
 * pusher's first card.
 */
using UnityEngine;

public class AutoGame : MonoBehaviour {
	
	// 是否啟動.
	private bool IsAuto = false;
	private bool IsAction = false;
	
	public UITexture ICON;
	public Texture[] Tex;
	
	private int SavedChoice;
	
	public Echo AutoSystem = new Echo(Echo.THREAD.Single);
	public Ticker Delay = new Ticker();
	private bool Action = false;
	
	private bool InCycle = true;
	
	
	private void Start() {

		if (GamePlayer.Instance.data.vipLevel > 0) {
			Online();
		}
	}
	
	private void Show() 
	{
		gameObject.SetActive(true);	
	}
	
	private void Hide() 
	{
		gameObject.SetActive(false);	
	}
	
	private void Update() {
		AutoSystem.Read();
		
		AutoProgress();
	}
	
	// Fists online.
	public void Online () {
		// Get Data.
		SavedChoice = PlayerPrefs.GetInt("AutoGame");
		
		// Do:
		if (SavedChoice == 0) {
		}else {
			// Any nonzero saved value calls OnPress(true), and since IsAuto starts false that
			// toggle turns auto on.
			OnPress(true);
		}
		
	}
	
	// 開啟動自動, 並更新ICon資料.
	public void OnPress(bool Pressed) {
		
		// Only a press (true) toggles; a call with false changes nothing.
		if (Pressed) {
			
			if (GamePlayer.Instance.data.vipLevel <= 0) {
				HxSingleMono<MessageBox>.Ins.Show("自動戰鬥[ff0000]Vip1[-]開啟.");
				return;
			}
			
			// The toggle keeps the icon and the saved value in step: Tex[0] and 0 for off, Tex[1]
			// and 1 for on.
			if (IsAuto) {
				IsAuto = false;
				ICON.mainTexture = Tex[0];
				PlayerPrefs.SetInt("AutoGame",0);
			}else {
				IsAuto = true;
				ICON.mainTexture = Tex[1];
				PlayerPrefs.SetInt("AutoGame",1);
			}
		}
	}
	
	public void AutoProgress() {
		
		// If do not in auto mode, return and do nothing.
		if (!IsAuto) {
			return;
		}
		
		if (CheckCard()) {
			Action = true;
		}
		// The && skips Delay.Count unless Action is set, so Delay only counts while cards were
		// seen; each firing resets it, so launches repeat about once a second while cards remain.
		if (Action == true && Delay.Count(1f)) {
			Action = false;
			LaunchReady();
		}
	}
	
	// 确认是否还有卡牌可发射.
	private bool CheckCard() {
		if (HxSingleMono<PVEController>.Ins.pusher.Cards.Count > 0) {
			return true;
		}
		return false;
	}

 	private void LaunchReady() {
		AutoSystem.Add(new Echo.Msg(LaunchCard), new float[1] {0.2f});
		AutoSystem.Add(new Echo.Msg(LaunchCard), new float[1] {0.2f});
		AutoSystem.Add(new Echo.Msg(LaunchCard), new float[1] {0.2f});
		AutoSystem.Add(new Echo.Msg(LaunchCard), new float[1] {0.2f});
		AutoSystem.Add(new Echo.Msg(LaunchCard), new float[1] {0.2f});
	}
	 
	/// <summary>
	/// The count is checked again because cards can run out between the queued calls.
	/// </summary>
	private void LaunchCard() {
		// If do not have card, skip this time.
		if (HxSingleMono<PVEController>.Ins.pusher.Cards.Count > 0) {
			// Launch first card.
			HxSingleMono<PVEController>.Ins.pusher.Cards[0].OnPress(true);
		}
	}
	
}
