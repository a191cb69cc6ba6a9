/*
 * Drives a PVB battle as a chain of steps on a Probe, each step ending by calling NextStep
 * directly, after a delay on the Echo drained in Update, or by handing NextStep to the code it
 * starts. Start sends the apply request, and the opening chain is queued once the fight scene
 * reports it has loaded. BattleStart routes the round end to CheckResult, which clears leftover
 * steps and picks a loss, a new round or a new wave.
 */
using UnityEngine;

public class PVBGame : MonoBehaviour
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
		HxSingleton<ApplyServer>.Ins.SendApply(PetType);
		GameUI_CallBack.Instance.openFightSceneOverCallBack += LoadOver;
	}
	
	void Update()
	{
		DelaySystem.Read();
	}
	
	protected void LoadOver()
	{
		// LoadOver removes itself so the chain is queued once even if the load callback fires
		// again.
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
		HxSingleMono<LandController>.Ins.CreateLand(3,"CJ1006");
		NextStep();
	}
	
	void PlayMasterShow()
	{
		HxSingleMono<Camera3D>.Ins.Close();
		HxSingleMono<MasterShow>.Ins.OverCall.TempLink(NextStep);
		HxSingleMono<MasterShow>.Ins.ShowReady();
	}
	void MasterShowOver()
	{
		HxSingleMono<TimerScaler>.Ins.Online();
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
		// NextStep goes to MonsterLaunch, so the chain waits until the player's monsters have
		// launched.
		HxSingleMono<BattleArea>.Ins.PLAYER.MonsterLaunch(NextStep);
	}
	void PlayerMonsterBornOver()
	{
		HxSingleton<ENCardManager>.Ins.ENCardReady();
		HxSingleMono<PVEController>.Ins.pusher.ENLock();
		HxSingleMono<PVEController>.Ins.DrawCard(3);
		NextStep();
	}

	void EnemyMonsterBorn()
	{
		// When MonsterBorn returns false, NextStep is not called, so the chain stops and Win runs
		// a second later.
		if(	HxSingleMono<BattleArea>.Ins.ENEMY.MonsterBorn(PetType) ){
			HxSingleton<BattleMonster>.Ins.ENEMY.PVBFormation();
			HxSingleMono<LandController>.Ins.CreateLand (1,"CJ1006");
			HxSingleMono<BattleArea>.Ins.SetTo(HxSingleMono<LandController>.Ins.BATTLELAND.PathAnchor.position);
			HxSingleMono<BattleArea>.Ins.ENEMY.MonsterLaunch(NextStep);
			HxSingleMono<PVEController>.Ins.WashCard();	
			HxSingleMono<BattleArea>.Ins.ENEMY.PVBMode();	
			HxSingleMono<RoundManager>.Ins.NewWave();
			HxSingleMono<PVBScore>.Ins.EnemyMaxHp();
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
		DelaySystem.Add (NextStep,0.2f);
	}

	void RoundReport()
	{
		if( HxSingleMono<BattleArea>.Ins.ENEMY.CheckBossType() ){
			//Boss Report
			HxSingleMono<BossShow>.Ins.Open(HxSingleMono<BattleArea>.Ins.ENEMY.CurrentBoss);
			// Five seconds matches the delays BossShow.Open queues (0 + 0.5 + 2 + 2 + 0.5).
			DelaySystem.Add(NextStep,5.0f);
		}else{
			//Normal Report
			HxSingleMono<RoundStart>.Ins.Open();
			DelaySystem.Add(NextStep,1.0f);
		}
	}

	void BattleReady()
	{
		// NextStep is queued before the camera and unlock calls, so both happen at once and
		// BattleStart follows 0.5 seconds later.
		DelaySystem.Add(NextStep,0.5f);

		HxSingleMono<Camera3D>.Ins.BattleMode();
		HxSingleMono<PVEController>.Ins.pusher.ENUnLock();
	}
	void BattleStart()
	{
		HxSingleMono<PVEController>.Ins.BattleReady();
		// Both sides' WhenAllMemberDown become the controller's own WhenRoundOver object, the same
		// Evn that CheckResult is linked to below.
		HxSingleMono<BattleArea>.Ins.PLAYER.WhenAllMemberDown = HxSingleMono<PVEController>.Ins.WhenRoundOver;
		HxSingleMono<BattleArea>.Ins.ENEMY.WhenAllMemberDown = HxSingleMono<PVEController>.Ins.WhenRoundOver;
		HxSingleMono<PVEController>.Ins.WhenRoundOver.TempLink (CheckResult);
		HxSingleMono<PVEController>.Ins.BattleAction();
	}
	
	//Battle.CheckResult
	public void CheckResult()
	{
		// Clearing first drops any steps left in the chain, and WaitForCheckResult empties the
		// action queues before a new round or wave queues fresh ones.
		CallSystem.Clear();
		HxSingleMono<PVEController>.Ins.WaitForCheckResult();
		
		if( !HxSingleMono<BattleArea>.Ins.PLAYER.IsAlive() ){
			Debug.Log ("Player is not exist, lose");

			DelaySystem.Add(Lose,1.0f);
			return;
		}
		if( HxSingleMono<BattleArea>.Ins.ENEMY.IsAlive() ){
			Debug.Log ("Enemy is exist");

			// If the enemy is still standing and the round limit is not reached, three cards are
			// drawn and another Ready/Start round begins; at the limit the battle is lost.
			if( !HxSingleMono<RoundManager>.Ins.IsMax() ){
				HxSingleMono<PVEController>.Ins.DrawCard(3);
				NewRoundProgress();

				return;
			}else{
				
				Debug.Log ("Round limit");
				DelaySystem.Add(Lose,1.0f);
				return;
			}
		}else{
			// Enemy wiped out: spent energy is cleared, the energy cards reset and three drawn,
			// and a second later NewWave clears the enemy monsters and queues the next wave's
			// chain.
			HxSingleMono<PVEController>.Ins.User.DeleteAll();
			HxSingleton<ENCardManager>.Ins.ClearPresent();
			HxSingleton<ENCardManager>.Ins.ENCardReady();
			HxSingleMono<PVEController>.Ins.DrawCard(3);

			DelaySystem.Add(NewWave,1.0f);
			return;


		}
	}

	void NewWave()
	{
		HxSingleton<BattleMonster>.Ins.ClearEnemyMonster();
		NewWaveProgress();
	}
	
	//Result.Checkout
	void Win()
	{
		HxSingleMono<TimerScaler>.Ins.Clear ();
		HxSingleton<Stage>.Ins.PVBBattleOver (true,HxSingleMono<PVBScore>.Ins.EnemyLostHp());
	}

	void Lose()
	{
		Debug.Log ("Battle,Lose");
		HxSingleMono<TimerScaler>.Ins.Clear ();
		// The score passed on is the enemy's lost HP whether the battle is won or lost.
		HxSingleton<Stage>.Ins.PVBBattleOver (false,HxSingleMono<PVBScore>.Ins.EnemyLostHp());
	}
	
	void NextStep()
	{
		CallSystem.Go();
	}
}
