/*
 * Plays the boss intro: Open stores the monster and queues five steps on an Echo that Update
 * drains each frame. The steps run from a black curtain through the boss camera, animation and
 * alert panel to a white curtain, and Close then undoes the boss setup.
 */
using UnityEngine;

public class BossShow : HxSingleMono<BossShow> {

	public Camera MyCamera;
	public Animation MyAnimation;

	private Ghost CurrentMon;
	public Echo EchoSystem = new Echo(Echo.THREAD.Single);

	void Start () {
	
	}
	
	public void Update () {
		EchoSystem.Read();
	}
	
	/// <summary>
	/// The five delays add up to 0 + 0.5 + 2 + 2 + 0.5 = 5 seconds, the same wait RoundReport gives
	/// before its next step.
	/// </summary>
	public void Open(Ghost mon){
		CurrentMon = mon;
		EchoSystem.Add(CurtainOpen,0.0f);
		EchoSystem.Add(BossShowReady,0.5f);
		EchoSystem.Add(Alert,2.0f);
		EchoSystem.Add(BossShowOver,2.0f);
		EchoSystem.Add(Close,0.5f);
	}
	void CurtainOpen(){
		HxSingleMono<UICurtain>.Ins.Open(UICurtain.Type.Black);
	}
	void BossShowReady(){
		MyCamera.enabled = true;
		HxSingleMono<UIProjecter>.Ins.BossMode();
		CurrentMon.SHELL.transform.position = transform.position;
		MyAnimation.Play();
		HxSingleMono<BossComming>.Ins.InitBossInfo(CurrentMon);
		HxSingleMono<BossComming>.Ins.Open();
	}
	void Alert(){
		HxSingleMono<BossComming>.Ins.StartAlert();
	}
	void BossShowOver(){
		HxSingleMono<UICurtain>.Ins.Open(UICurtain.Type.White);
	}
	public void Close(){
		MyCamera.enabled = false;
		HxSingleMono<BossComming>.Ins.Close();
		// Puts the model back on its board anchor, undoing the move to this object's position in
		// BossShowReady.
		CurrentMon.SHELL.transform.position = CurrentMon.BOARD.transform.position;
		HxSingleMono<UIProjecter>.Ins.BattleMode();
	}
}
