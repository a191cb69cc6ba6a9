/*
 * Keeps the fan of skill cards. DrawCard drops cards whose energy is gone, makes a card for the
 * next energy ENCardManager hands out, and re-links every card so they spread from EndPointer in
 * OffsetAngle steps. Check fires a chosen card, tidies the fan, re-links it after 0.2 seconds and
 * passes the card to PVEController.
 */
using UnityEngine;
using System.Collections.Generic;

public class ENPusher : MonoBehaviour {	
	
	//Total Cards
	public SkillCard FireReady;
	public List<SkillCard> Cards = new List<SkillCard>();
	public Vector3 OffsetAngle = new Vector3(0,0,-5);
	
	//Choose
	public Transform StartPointer;	
	public Transform EndPointer;
	public float Radius = 1000;
	
	//Makeing
	public GameObject pCard;
	//Timer
	private Ticker LaunchDelay = new Ticker();
	private Echo EchoSystem = new Echo(Echo.THREAD.Single);
	
	private Vector3 Offset = new Vector3(100,0,-10);
	//Method
	public void Update()
	{
		EchoSystem.Read();
		// Key 0 draws a card directly, outside the battle flow.
		if(Input.GetKeyDown (KeyCode.Alpha0)){
			this.DrawCard();
		}
	}
	
	public void DrawCard()
	{
		ArrageCard();
		DrawSkillCard();		
		PushCard();
	}
	
	
	void DrawSkillCard() 
	{
		Energy EN = HxSingleton<ENCardManager>.Ins.SearchEN();
		// With no energy to show, no card is made, but DrawCard still re-links the cards that
		// remain.
		if(EN == null) {
			return;
		}
		

		//Make
		SkillCard nCard = MakeCard ();
		//Hide in Sight;
		nCard.gameObject.SetActive(false);
		SetToStartPointer (nCard);
		SetRadius (nCard);
		nCard.Manager = this;
		nCard.PresentEN(EN);
		nCard.gameObject.SetActive(true);
		Cards.Add (nCard);
	}
	
	void SetToStartPointer(SkillCard card)
	{
		card.transform.rotation = StartPointer.rotation;
	}
	
	void SetRadius(SkillCard card)
	{
		card.transform.localPosition = Radius * card.transform.up;
	}
	
	void ArrageCard()
	{
		// i only moves on when a card is kept, because RemoveAt shifts the next card into slot i.
		for(int i = 0; i < Cards.Count; ) {
			if(Cards[i].ENCurrent == null) {				
				Cards[i].Delete();				
				Cards.RemoveAt(i);				
			}else {				
				++i;				
			}
		}
	}
	
	void PushCard()
	{
		
		for(int i = 0 ; i < Cards.Count; i ++){
			if(i == 0){
				Cards[i].Link(EndPointer.eulerAngles,transform );
			}else{
				// Card 0 aims at EndPointer, and each later card aims at the previous card's
				// Linker.TargetAngle plus OffsetAngle, read after that card's Link call earlier in
				// this same pass.
				Cards[i].Link(Cards[i-1].Linker.TargetAngle + OffsetAngle,transform );
			}
			
		}
	}
	
	SkillCard MakeCard()
	{
		GameObject Card = (GameObject) Instantiate(pCard);
		Card.transform.parent = transform;
		Card.transform.localPosition = Vector3.zero;
		Card.transform.rotation = Quaternion.identity;
		
		return Card.GetComponent<SkillCard>();
	}
	/**
	 * Usage:
	 * Lock all energy (disable blink) while mode is preview.
	 **/
	public void ENLock()
	{
		for(int i = 0 ; i < HxSingleton<ENCardManager>.Ins.SkillEN.Count; i++){
			
			Energy en = HxSingleton<ENCardManager>.Ins.SkillEN[i];
			if(en != null){
				
				en.Lock();
			}			
		}
	}
	
	public void ENUnLock()
	{
		for(int i = 0 ; i < HxSingleton<ENCardManager>.Ins.SkillEN.Count; i++){
			
			Energy en = HxSingleton<ENCardManager>.Ins.SkillEN[i];
			if(en != null){
				
				en.UnLock();
			}			
		}
		
	}
	public void Check(SkillCard skill)
	{
		FireReady = skill;
		FireReady.FireStart();
		
		ArrageCard ();
		EchoSystem.Add (this.PushCard,0.2f);
		HxSingleMono<PVEController>.Ins.UsingENCard(skill);
	}
}
