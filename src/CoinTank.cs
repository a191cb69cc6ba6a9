/*
 * Moves a coin gauge in whole steps. Init sets Cell to a thirtieth of the starting amount. UseCoin
 * lowers MovePart one Range step for each whole Cell spent, and AddCoin raises it again. Sum
 * carries the partial cell between calls.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CoinTank : MonoBehaviour {
	
	public GameObject  TankRoot;
	public UISprite[]  Tank;
	
	public SmoothMove MovePart;
	
	public int MaxCoin=0;
	public int NowCoin=0;
	
	private int Coin=30;
	private int Sum=0;
	public  int Cell=0;
	
	Vector3 Range=new Vector3(0, -7, 0);
	
	void Start () {
	}
	
	public void Init(int CoinCount){
		Cell=CoinCount/Coin;
		Tank=TankRoot.GetComponentsInChildren<UISprite>();
		for(int i=Tank.Length-1 ; i>=0 ; i--){
			Tank[i].depth=i;
			Tank[i].spriteName="Coin_3";
		}
		
		MaxCoin=CoinCount;
		NowCoin=CoinCount;
	}
	
	public void AddCoin(int CoinCount){
		// The tank rises one step for each whole cell paid back out of Sum.
		int Steps=0;
		NowCoin += CoinCount;
		Sum -= CoinCount;
		while(Sum<0)
		{
			Sum += Cell;
			Steps += 1;
		}
		
		MovePart.Launch(MovePart.transform.position-Range*Steps);
	}
	
	public void UseCoin(int Count){
		int Steps=0;
		NowCoin -= Count;
		Sum += Count;
		// With Cell 333 from Init(10000), spending 200 leaves Sum 200 and moves nothing. Spending
		// 200 more makes Sum 400, which gives one step and a remainder of 67.
		if(Sum % Cell>0 || Sum>=Cell)
		{
			Steps = Sum/Cell;
			Sum = Sum%Cell;
		}
		
		MovePart.Launch(MovePart.transform.position+Range*Steps);
	}
}
