/*
 * Builds a fan of CircleLink cards. Key A makes a card at StartPointer, Radius out from the
 * center, and rolls it to EndPointer if it is the first card, or to the newest card's target plus
 * -30 on z after that.
 */
using UnityEngine;
using System.Collections.Generic;

public class ENSector : MonoBehaviour {

	
	public Transform StartPointer;	
	public Transform EndPointer;
	
	public GameObject pCard;
	public Vector3 OffsetAngle = new Vector3(0,0,-30);
	
	public float Radius = 200;
	
	public List<CircleLink> CARD = new List<CircleLink>();
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.A)){
			this.AddCard();
		}
	}
	
	void SetToStartPointer(GameObject go)
	{
		go.transform.rotation = StartPointer.rotation;
	}
	
	void SetRadius(GameObject go)
	{
		go.transform.localPosition = Radius * go.transform.up;
	}
	
	void AddCard()
	{
		//Make
		GameObject Card = (GameObject) Instantiate(pCard);
		Card.transform.parent = transform;
		Card.transform.localPosition = Vector3.zero;
		Card.transform.rotation = Quaternion.identity;
		
		SetToStartPointer (Card);
		SetRadius (Card);
		
		CircleLink link = Card.GetComponent<CircleLink>();
		if(CARD.Count == 0){
		link.RollTo (EndPointer.eulerAngles,transform );			
		}else {
		// RollTo has already set the last card's TargetAngle, so with EndPointer at z 90 the
		// targets run 90, 60, 30. Earlier cards are never rolled again.
		link.RollTo (CARD[CARD.Count-1].TargetAngle + OffsetAngle,transform );
		}
		CARD.Add (link);
	}
}
