/*
 * Runs the turns of a battle round from two queues of Ghosts: BattleReady fills NormalAction,
 * UsingENCard adds ability users to AbilityAction, and each BattleAction call runs one ghost,
 * abilities first. BattleAction is also handed to both sides' PVEAction and PVPAction. When no
 * normal action is left, WhenRoundOver fires, and the game flows link their result checks to it.
 */
using UnityEngine;
using System.Collections.Generic;

public class PVEController : HxSingleMono<PVEController>
{

	public enum TURN{
		NONE,
		Player,
		Enemy,
	}
	//====================
	//MemebrVariable
	//====================
	
	public GameObject TRoot;
	public PVEController.TURN turn;
	public ENPusher pusher;
	public ENUseing User;
	public bool NewProgress;
	
	//Battle
	public Ghost CurrentGhost;
	
	public List<Ghost> AttackQueue = new List<Ghost>();
	public List<Ghost> NormalAction = new List<Ghost>();
	public List<Ghost> AbilityAction = new List<Ghost>();
	public Evn ActionOverCall = new Evn();
	public Evn RoundOverCall = new Evn();
	public Evn WhenRoundOver = new Evn();	
	public Echo EchoSystem = new Echo(Echo.THREAD.Single);
	//====================
	//UnityBuildIn
	//====================
	public void Update()
	{
		EchoSystem.Read();
	}
	
	public void Start()
	{
		HxSingleton<ENCardManager>.Ins.Online();
	}
	
	public void Online()
	{
		
	}
	
	public void WaitForCheckResult()
	{
		// With both queues empty, the next BattleAction goes to NormalGo with nothing left and
		// fires WhenRoundOver.
		AbilityAction.Clear();
		NormalAction.Clear();
	}
	
	public void BattleReady()
	{
		// turn is set to Player just before the switch, so the player's list leads the interleave.
		turn = PVEController.TURN.Player;
		switch(turn){
		case PVEController.TURN.Player:
			BattleNormalAction(HxSingleMono<BattleArea>.Ins.PLAYER.PVEAction(BattleAction),HxSingleMono<BattleArea>.Ins.ENEMY.PVPAction(BattleAction));
			break;
		case PVEController.TURN.Enemy:
			BattleNormalAction(HxSingleMono<BattleArea>.Ins.ENEMY.PVPAction(BattleAction),HxSingleMono<BattleArea>.Ins.PLAYER.PVEAction(BattleAction));
			break;
		}
	}
	/**
	 * Usage:
	 * Trigger from ENController when EN finish setup.
	 * OR
	 * Trigger from slef when Action finish, count down finish and delete useless.
	 */
	public void BattleAction()
	{
		if(AbilityAction.Count > 0){
			AbilityGo ();
		}else{
			NormalGo();
		}
		
	}
	
	public void WashCard()
	{
		
	}
	
	void BattleNormalAction(List<Ghost> self,List<Ghost> other)
	{		
		
		// Takes up to six from each side, alternating: with three player ghosts and two enemies
		// the order is p0, e0, p1, e1, p2.
		for(int i = 0; i < 6 ; i ++){
			if( i < self.Count){
				
				NormalAction.Add(self[i]);
			}
			if( i < other.Count){
				
				NormalAction.Add(other[i]);
			}
		}
	}
	
	void AbilityGo()
	{
		if(AbilityAction.Count > 0){
			CurrentGhost = AbilityAction[0];
			AbilityAction.RemoveAt(0);		
			User.Delete();
			
			CurrentGhost.AbilityProcess();
		}
	}
	//Sector
	void NormalGo()
	{
		if(NormalAction.Count > 0){
			CurrentGhost = NormalAction[0];
			NormalAction.RemoveAt(0);	
			if(HxSingleMono<ENCounter>.Ins != null){
				HxSingleMono<ENCounter>.Ins.CheckEN();
			}
			CurrentGhost.SecondaryProgress();
		}else{
			WhenRoundOver.Go();
		}
	}

	//Cards
	public void DrawCard(int count)
	{
		for(int i = 0 ; i < count; i ++){
			// Each draw is queued with a 0.2 second delay on the Echo that Update drains.
			EchoSystem.Add(pusher.DrawCard,0.2f);
		}

	}
	public void UsingENCard(SkillCard card)
	{
		
		CurrentGhost = card.ENSendOut.GHOST;
		User.Insert(card.ENSendOut);
		CurrentGhost.AbilityCardReady(card.ENSendOut.CurrentSkDt);
		// The ghost now waits in the ability queue, which the next BattleAction serves before any
		// normal action.
		AbilityAction.Add (CurrentGhost);
	}
	
	public void Show()
	{
		TRoot.SetActive (true);
	}
	public void Hide()
	{
		TRoot.SetActive (false);
	}
}
