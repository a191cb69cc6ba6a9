/*
 * Slot machine front end that works through the LogicSlot singleton, which holds the bet, the
 * balances and the results. Start picks the default coin bet and fills the coin tank. Spin checks
 * the cost, charges the tank, fetches five reel results and starts the reels. Update advances
 * every reel each frame. ActionOver counts reel stops and, on the fifth, pays out and turns the
 * slot bar LEDs back on.
 */
using UnityEngine;

public class HxSlotMachine : MonoBehaviour {
	public static HxSlotMachine SM=null;
	
	public Reel2D[]           SlotReel;
	public CoinTank           CT;
	public TankCover          TC;
	public SlotBar            slotbar;
	
	public SlotMachineMessage SMM;
	
	public UILabel NowBet;
	public UILabel NowCoin;
	
	public Ticker  Timer=new Ticker();
	
	public int StopCount=0;
	private int Bet=1000;
	public int Times=1;
	private int Coin=10000;
	
	public bool IsChance=false;
	public bool IsAction=false;
	
	public BoxCollider Cover;
	
	/// <summary>
	/// The constructor stores the instance in the static SM that Ins returns.
	/// </summary>
	HxSlotMachine(){
		SM=this;
	}
	
	public static HxSlotMachine Ins{
		get{
			return SM; 
		}	
	}
	
	void Start () {
		OneBet();
		UpdateUI();
		InitCoinTank();
	}
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.C))
		{
			TC.Close ();
		}
		ScrollProcess();
	}
	
	public void ScrollProcess()
	{
		for(int  i = 0 ; i < SlotReel.Length ; i++)
		{
			SlotReel[i].UpdateReel();
		}
	}
	
	
	public void Spin(){
        // When the cost can't be paid, a message opens with UpdateUI as its callback and the LEDs
        // are turned on, with nothing charged or spun.
        if(!HxSingleton<LogicSlot>.Ins.CheckCost()){
			SMM.Show(UpdateUI);
			Unlock();
			return ;
		}
		Lock();
        UpdateUI();
		
		CT.UseCoin(HxSingleton<LogicSlot>.Ins.Bet * HxSingleton<LogicSlot>.Ins.Times);
		TC.Open();
		
		//5個Input
        HxSingleton<LogicSlot>.Ins.CheckResult(5);
        SlotReel[0].SetResult(HxSingleton<LogicSlot>.Ins.GetSlotResult[0]);
        SlotReel[1].SetResult(HxSingleton<LogicSlot>.Ins.GetSlotResult[1]);
        SlotReel[2].SetResult(HxSingleton<LogicSlot>.Ins.GetSlotResult[2]);
        SlotReel[3].SetResult(HxSingleton<LogicSlot>.Ins.GetSlotResult[3]);
        SlotReel[4].SetResult(HxSingleton<LogicSlot>.Ins.GetSlotResult[4]);
		
		NormalMode();
	}
	
	public bool CheckCost(){
		// Works on this class's own Coin, Bet and Times, not on LogicSlot. For example, Coin
		// 10000, Bet 1000 and Times 1 deducts 1000, while Times 100 passes without deducting.
		if(Coin<Bet*Times){
			Lock();
			return false;
		}
		if(Times==100)
		{
		}
		else
		{
			Coin-=Bet*Times;
		}
        return true;
	}
	
	public void NormalMode(){
		IsChance=false;
		// Each reel gets a value 5 larger than the one before it, from 10 to 30.
		SlotReel[0].Go(10);
		SlotReel[1].Go(15);
		SlotReel[2].Go(20);
		SlotReel[3].Go(25);
		SlotReel[4].Go(30);
	}
	
	public void Lock(){
		slotbar.LEDoff();
	}
	
	public void Unlock(){
		slotbar.LEDon();
	}
	
	public void ActionOver()
	{
		StopCount += 1;
		if(StopCount==3 && IsChance==true)
		{

		}
		
		// The fifth reel to stop ends the round; the counter resets, the payout runs and the lever is free again.
		if(StopCount==5)
		{
			StopCount=0;
			GetCoin();
			Unlock();
		}
	}
	
	public void UpdateUI()
	{
        // The cost label shows Bet times Times, for example "Use: 200" after OneBet's 20 and 10.
        switch (HxSingleton<LogicSlot>.Ins.BetType)
        {
            case LogicSlot.BETTYPE.COIN:
                NowBet.text = "Use: " + HxSingleton<LogicSlot>.Ins.Bet * HxSingleton<LogicSlot>.Ins.Times;
                break;
            case LogicSlot.BETTYPE.GEM:
                NowBet.text = "Use: ◆ x" + HxSingleton<LogicSlot>.Ins.Bet * HxSingleton<LogicSlot>.Ins.Times;
                break;
        }

        NowCoin.text = "C:" + HxSingleton<LogicSlot>.Ins.Coin + "\nG:" + HxSingleton<LogicSlot>.Ins.Gem;
	}
	
	public void GetCoin()
	{
		// Every winning line pays the stake once for each symbol of its run.
		int Pay = 0;
		// For example, Bet 20, Times 10 and one winning line of length 3 pays 600; losing lines
		// add nothing.
		foreach (ResultLine Line in HxSingleton<LogicSlot>.Ins.ResultLines)
		{
			if (Line.Result == "Win")
			{
				Pay += HxSingleton<LogicSlot>.Ins.Bet * HxSingleton<LogicSlot>.Ins.Times * Line.Length;
			}
		}
		// Gem winnings skip the coin tank, so only coin payouts move it.
		if (HxSingleton<LogicSlot>.Ins.BetType == LogicSlot.BETTYPE.GEM)
		{
			HxSingleton<LogicSlot>.Ins.Gem += Pay;
		}
		else
		{
			HxSingleton<LogicSlot>.Ins.Coin += Pay;
			CT.AddCoin(Pay);
		}
		UpdateUI();
	}
	
	public void InitMachine()
	{

	}
	public void InitCoinTank()
	{
		CT.Init(10000);
	}
	public void InitSlotBar()
	{

	}
	public void SlotInfo()
	{

	}
	
	public void OneBet()
	{
        // TwoBet doubles the second value to 20, and GemBet switches to gems with 50 and 1.
        HxSingleton<LogicSlot>.Ins.SetBet(LogicSlot.BETTYPE.COIN, 20, 10);
		UpdateUI();
	}
	
	public void TwoBet()
	{
        HxSingleton<LogicSlot>.Ins.SetBet(LogicSlot.BETTYPE.COIN, 20, 20);
	    UpdateUI();
	}
	
	public void GemBet()
	{
        HxSingleton<LogicSlot>.Ins.SetBet(LogicSlot.BETTYPE.GEM, 50, 1);
		UpdateUI();
	}
}
