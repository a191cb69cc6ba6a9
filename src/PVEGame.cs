/*
 * Drives a PVE battle as a chain of steps on a Probe, each step ending by calling NextStep
 * directly, after a delay on the Echo drained in Update, or by handing NextStep to the code it
 * starts. The chain is queued once the fight scene reports it has loaded. BattleStart routes the
 * round end to CheckResult, which clears leftover steps and picks a loss, a new round or a new
 * wave. A wave with no enemies to bear ends in Win. Win and Lose first offer the result to the
 * elite, gold and catch modes by scene name before the standard PVE reward path.
 */
using UnityEngine;

public class PVEGame : MonoBehaviour
{	
	//================
	//Member Variable
	//================
	
	public PetMaker.TYPE PetType;
	//DebugParam
	public Probe CallSystem = new Probe();
	public Echo DelaySystem = new Echo(Echo.THREAD.Single);
	
	//================
	//UnityBuildInFunc
	//================
	
	void Start()
	{
		GameUI_CallBack.Instance.openFightSceneOverCallBack += LoadOver;
	}
	
	void Update()
	{
		DelaySystem.Read();
	}
	
	protected void LoadOver()
	{
		// LoadOver unsubscribes itself so the chain is queued only once.
		GameUI_CallBack.Instance.openFightSceneOverCallBack -= LoadOver;
		InitProgress();
	}
	
	//================
	//FeatureFunction
	//================
	
	//Battle.InitEvent
	public void InitProgress() 
	{		
		CallSystem.Add(MakeStartLand);
		// The master show is queued only for players at level 5 or below when HxIO is not in
		// emergency; MasterShowOver runs either way.
		if(GamePlayer.Instance.data.playerLevel <= 5 && !HxSingleton<HxIO>.Ins.IsEmergency){
			CallSystem.Add(PlayMasterShow);
		}
		CallSystem.Add(MasterShowOver);
		CallSystem.Add(PlayerMonsterBorn);
		CallSystem.Add(PlayerMonsterBornOver);
		CallSystem.Add(EnemyMonsterBorn);
		CallSystem.Add(SearchEnemyMonster);
		CallSystem.Add(SearchEnemyOver);
		CallSystem.Add(RoundReport);
		CallSystem.Add(BattleReady);
		CallSystem.Add(BattleStart);
		
		NextStep();
	}
	public void NewRoundProgress() 
	{		
		CallSystem.Add(BattleReady);
		CallSystem.Add(BattleStart);
		
		NextStep();
	}
	public void NewWaveProgress()
	{
		CallSystem.Add(EnemyMonsterBorn);
		CallSystem.Add(SearchEnemyMonster);
		CallSystem.Add(SearchEnemyOver);
		CallSystem.Add(RoundReport);
		CallSystem.Add(BattleReady);
		CallSystem.Add(BattleStart);
		
		NextStep();
	}
	
	void MakeStartLand()
	{
		HxSingleMono<LandController>.Ins.Create(3);
		NextStep();
	}
	
	void PlayMasterShow()
	{
		HxSingleMono<Camera3D>.Ins.Close();
		// The chain waits for the show to end, through NextStep linked to its OverCall.
		HxSingleMono<MasterShow>.Ins.OverCall.TempLink(NextStep);
		HxSingleMono<MasterShow>.Ins.ShowReady();
	}
	void MasterShowOver()
	{
		HxSingleMono<TimerScaler>.Ins.Online();
		HxSingleMono<BGM>.Ins.Play("PVE_Main_BGM");
		HxSingleMono<Camera3D>.Ins.Open();
		HxSingleMono<Camera3D>.Ins.OpMode();
		NextStep();
	}
	
	void PlayerMonsterBorn()
	{
		HxSingleMono<Camera3D>.Ins.LocatTo(HxSingleMono<LandController>.Ins.BATTLELAND.PathAnchor.position);//Test
		HxSingleMono<BattleArea>.Ins.SetTo(HxSingleMono<LandController>.Ins.BATTLELAND.PathAnchor.position);
		HxSingleMono<BattleArea>.Ins.PLAYER.MonsterBorn();
		HxSingleton<BattleMonster>.Ins.PLAYER.PVEFormation();
		HxSingleMono<BattleArea>.Ins.PLAYER.RegisterSkill();
		HxSingleMono<BattleArea>.Ins.PLAYER.MonsterLaunch(NextStep);
	}
	void PlayerMonsterBornOver()
	{
		HxSingleton<ENCardManager>.Ins.ENCardReady();
		HxSingleMono<PVEController>.Ins.pusher.ENLock();
		HxSingleMono<PVEController>.Ins.DrawCard(3);
		// Scoring starts after the opening cards are drawn with energy locked; BattleReady unlocks
		// it each round.
		HxSingleMono<PVEScore>.Ins.StartScore();
		NextStep();
	}
	
	void EnemyMonsterBorn()
	{
		// A false return means no wave is left: NextStep is not called, so the chain stops and Win
		// runs a second later.
		if(	HxSingleMono<BattleArea>.Ins.ENEMY.MonsterBorn(PetType) ){
			HxSingleton<BattleMonster>.Ins.ENEMY.PVPFormation();
			HxSingleMono<LandController>.Ins.Create (1);
			HxSingleMono<BattleArea>.Ins.SetTo(HxSingleMono<LandController>.Ins.BATTLELAND.PathAnchor.position);
			HxSingleMono<BattleArea>.Ins.ENEMY.MonsterLaunch(NextStep);
			HxSingleMono<PVEController>.Ins.WashCard();	
			HxSingleMono<RoundManager>.Ins.NewWave();
			// The catch battle's pets are left weak, to be caught, instead of dying.
			if(SceneManager.Ins.NowScene.Equals("Battle_Catch")){
				HxSingleton<CatchFormation>.Ins.StartFormat(HxSingleMono<BattleArea>.Ins.ENEMY.MEMBER);
			}
		}else{
			DelaySystem.Add(Win,1.0f);
		}
		
		
	}
	void SearchEnemyMonster()
	{
		HxSingleMono<Camera3D>.Ins.MoveTo(HxSingleMono<LandController>.Ins.BATTLELAND.PathAnchor.position,NextStep);
		//PlayerMonster Walking until meet with EnemyMonster
		HxSingleMono<BattleArea>.Ins.PLAYER.PushLine();
	}
	void SearchEnemyOver()
	{
		HxSingleMono<Camera3D>.Ins.ContactMode();
		// Unlike the PVB flow, there is no 0.2 second pause before the round report.
		NextStep();
	}
	
	void RoundReport()
	{
		if( HxSingleMono<BattleArea>.Ins.ENEMY.CheckBossType() ){
			//Boss Report
			HxSingleMono<BossShow>.Ins.Open(HxSingleMono<BattleArea>.Ins.ENEMY.CurrentBoss);
			// Five seconds is the sum of the delays BossShow.Open queues.
			DelaySystem.Add(NextStep,5.0f);
		}else{
			//Normal Report
			HxSingleMono<RoundStart>.Ins.Open();
			DelaySystem.Add(NextStep,1.0f);
		}
	}
	
	/// <summary>
	/// An override must still queue or call NextStep, or the chain stops before BattleStart.
	/// </summary>
	protected virtual void BattleReady()
	{
		DelaySystem.Add(NextStep,0.5f);
		
		HxSingleMono<Camera3D>.Ins.BattleMode();
		HxSingleMono<PVEController>.Ins.pusher.ENUnLock();
	}
	void BattleStart()
	{
		HxSingleMono<PVEController>.Ins.BattleReady();
		// A side going down only empties the action queues here. The round itself ends through
		// WhenRoundOver once NormalGo finds nothing left, and that runs CheckResult.
		HxSingleMono<BattleArea>.Ins.PLAYER.WhenAllMemberDown.TempLink(BeforeCheckResult);
		HxSingleMono<BattleArea>.Ins.ENEMY.WhenAllMemberDown.TempLink(BeforeCheckResult);
		HxSingleMono<PVEController>.Ins.WhenRoundOver.TempLink (CheckResult);
		HxSingleMono<PVEController>.Ins.BattleAction();
	}
	
	//Battle.CheckResult
	public void BeforeCheckResult()
	{
		HxSingleMono<PVEController>.Ins.WaitForCheckResult();
	}
	public void CheckResult()
	{
		CallSystem.Clear();
		// The score is made on every round end, before the outcome is known.
		HxSingleMono<PVEScore>.Ins.MakeScore();
		
		if( !HxSingleMono<BattleArea>.Ins.PLAYER.IsAlive() ){
			DelaySystem.Add(Lose,1.0f);
			return;
		}
		if( HxSingleMono<BattleArea>.Ins.ENEMY.IsAlive() ){
			if( !HxSingleMono<RoundManager>.Ins.IsMax() ){
				HxSingleMono<PVEController>.Ins.DrawCard(3);
				NewRoundProgress();

				return;
			}else{
				DelaySystem.Add(Lose,1.0f);
				return;
			}
		}else{
			// Enemy wiped out: spent energy is dropped, the player recovers, the energy cards are
			// reset, locked and three drawn, the enemy monsters are cleared, and a second later
			// the next wave's chain starts.
			HxSingleMono<PVEController>.Ins.User.DeleteAll();
			HxSingleMono<BattleArea>.Ins.PLAYER.Recovery();
			HxSingleton<ENCardManager>.Ins.ClearPresent();
			HxSingleton<ENCardManager>.Ins.ENCardReady();
			HxSingleMono<PVEController>.Ins.pusher.ENLock();
			HxSingleMono<PVEController>.Ins.DrawCard(3);
			HxSingleton<BattleMonster>.Ins.ClearEnemyMonster();
			DelaySystem.Add(NewWaveProgress,1.0f);
			return;
		}
	}	
	//Result.Checkout
	void Win()
	{
		HxSingleMono<TimerScaler>.Ins.Clear ();
		// A true ModeOver return leaves out the PVE battle-over report and the reward screen.
		if(ModeOver(true)) return;
		HxSingleton<Stage>.Ins.PVEBattleOver (true,HxSingleMono<PVEScore>.Ins.FinalScore());
		HxSingleMono<RewardManager>.Ins.Open ();
	}
	
	void Lose()
	{
		Debug.Log ("Battle,Lose");
		HxSingleMono<TimerScaler>.Ins.Clear ();
		if(ModeOver(false)) return;
		// A loss reports a score of 0.
		HxSingleton<Stage>.Ins.PVEBattleOver (false,0);
		HxSingleMono<RewardManager>.Ins.Open ();
	}
	
	/// <summary>
	/// The elite (sweep), gold and catch battles run this flow in their own scenes and end on their
	/// own calls; the gold and catch ones open their own result screens.
	/// </summary>
	bool ModeOver(bool result)
	{
		switch(SceneManager.Ins.NowScene){
			case "Battle_Elite":
				HxSingleton<Stage>.Ins.EliteBattleOver(result);
				HxSingleMono<RewardManager>.Ins.Open ();
				return true;
			case "Battle_Gold":
				HxSingleton<Stage>.Ins.GoldGameOver(result);
				return true;
			case "Battle_Catch":
				HxSingleton<Stage>.Ins.CatchGameOver(result);
				return true;
		}
		// Any other scene leaves the ending to the caller's standard PVE path.
		return false;
	}

	public virtual void NextStep()
	{
		CallSystem.Go();
	}
}
