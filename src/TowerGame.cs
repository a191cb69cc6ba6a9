/*
 * Runs a tower battle as a queue of steps in a Probe. Each step ends by calling NextStep or by
 * passing it as a callback to something that calls it later; a step that does neither stops the
 * flow. Setup starts once the fight scene reports it has loaded, then places both sides and starts
 * a round. After each round, CheckResult clears the queue and chooses a loss, another round or a
 * new wave, and a new wave that finds no enemy ends in a win.
 */
using UnityEngine;

/// <summary>
/// 爬塔战斗流程
/// </summary>
public class TowerGame : MonoBehaviour
{
    public PetMaker.TYPE PetType;
    /// <summary>
    /// 流程队列
    /// </summary>
    public Probe CallSystem = new Probe();
    /// <summary>
    /// 延时系统
    /// </summary>
    public Echo DelaySystem = new Echo(Echo.THREAD.Single);

    void Start()
    {
        HxSingleton<ApplyServer>.Ins.SendApply(PetType);
        GameUI_CallBack.Instance.openFightSceneOverCallBack += LoadOver;
    }

    void Update()
    {
        DelaySystem.Read();
    }

    void LoadOver()
    {
        // The handler is removed first, so a second load event will not queue the steps again.
        GameUI_CallBack.Instance.openFightSceneOverCallBack -= LoadOver;
        InitProgress();
    }

    public void InitProgress()
    {
        CallSystem.Add(MakeStartLand);
        // The master show step is left out when HxIO is in emergency mode, and MasterShowOver
        // follows directly.
        if (!HxSingleton<HxIO>.Ins.IsEmergency)
            CallSystem.Add(PlayMasterShow);
        CallSystem.Add(MasterShowOver);
        CallSystem.Add(PlayerMonsterBorn);
        CallSystem.Add(PlayerMonsterBornOver);
        CallSystem.Add(EnemyMonsterBorn);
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
        HxSingleMono<LandController>.Ins.SingleLand();
        NextStep();
    }

    void PlayMasterShow()
    {
        HxSingleMono<Camera3D>.Ins.Close();
        HxSingleMono<BGM>.Ins.Play("Boss_BGM");
        HxSingleMono<MasterShow>.Ins.OverCall.TempLink(NextStep);
        HxSingleMono<MasterShow>.Ins.ShowReady();
    }

    void MasterShowOver()
    {
        HxSingleMono<TimerScaler>.Ins.Online();
        HxSingleMono<Camera3D>.Ins.Open();
        HxSingleMono<Camera3D>.Ins.OpMode(0f);
        NextStep();
    }

    void PlayerMonsterBorn()
    {
        HxSingleMono<Camera3D>.Ins.LocatTo(HxSingleMono<LandController>.Ins.BATTLELAND.PathAnchor.position);
        HxSingleMono<BattleArea>.Ins.SetTo(HxSingleMono<LandController>.Ins.BATTLELAND.PathAnchor.position);
        HxSingleMono<BattleArea>.Ins.PLAYER.MonsterBorn();
        HxSingleton<BattleMonster>.Ins.PLAYER.PVEFormation();
        HxSingleMono<BattleArea>.Ins.PLAYER.RegisterSkill();
        // NextStep is handed to MonsterLaunch here instead of being called, so the flow waits
        // until the player's monsters have woken.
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
        if (HxSingleMono<BattleArea>.Ins.ENEMY.MonsterBorn(PetType))
        {
            HxSingleton<BattleMonster>.Ins.ENEMY.PVPFormation();
            HxSingleMono<BattleArea>.Ins.SetTo(HxSingleMono<LandController>.Ins.BATTLELAND.PathAnchor.position);
            HxSingleMono<BattleArea>.Ins.ENEMY.MonsterLaunch(NextStep);
            HxSingleMono<PVEController>.Ins.WashCard();
            HxSingleMono<RoundManager>.Ins.NewWave();
        }
        else
        {
            // There is no NextStep on this path: the queue stalls and Win ends the battle after
            // one second. For example, once the single tower entry has been used, the second
            // wave's search finds nothing and lands here.
            DelaySystem.Add(Win, 1f);
        }
    }

    void SearchEnemyMonster()
    {
        HxSingleMono<Camera3D>.Ins.MoveTo(HxSingleMono<LandController>.Ins.BATTLELAND.PathAnchor.position, NextStep);
        HxSingleMono<BattleArea>.Ins.PLAYER.PushLine();
    }

    void SearchEnemyOver()
    {
        HxSingleMono<Camera3D>.Ins.ContactMode(0f);
        NextStep();
    }

    void RoundReport()
    {
        HxSingleMono<RoundStart>.Ins.Open();
        DelaySystem.Add(NextStep, 1f);
    }

    void BattleReady()
    {
        // The next step is queued first and fires after half a second, while the camera move and
        // card unlock start now.
        DelaySystem.Add(NextStep, 0.5f);
        HxSingleMono<Camera3D>.Ins.BattleMode(0.2f);
        HxSingleMono<PVEController>.Ins.pusher.ENUnLock();
    }

    void BattleStart()
    {
        HxSingleMono<PVEController>.Ins.BattleReady();
        // Both sides share the controller's round-over event, so whichever side is wiped out first
        // ends the round; CheckResult is linked to that event once.
        HxSingleMono<BattleArea>.Ins.PLAYER.WhenAllMemberDown = HxSingleMono<PVEController>.Ins.WhenRoundOver;
        HxSingleMono<BattleArea>.Ins.ENEMY.WhenAllMemberDown = HxSingleMono<PVEController>.Ins.WhenRoundOver;
        HxSingleMono<PVEController>.Ins.WhenRoundOver.TempLink(CheckResult);
        HxSingleMono<PVEController>.Ins.BattleAction();
    }

    /// <summary>
    /// 回合结束后判定胜负
    /// </summary>
    public void CheckResult()
    {
        // Leftover steps are dropped before the outcome picks a new sequence.
        CallSystem.Clear();
        HxSingleMono<PVEController>.Ins.WaitForCheckResult();
        // Player loss is checked before the enemy, so if both sides are down the result is a loss.
        if (!HxSingleMono<BattleArea>.Ins.PLAYER.IsAlive())
        {
            Debug.Log("Player is not exist, lose");
            DelaySystem.Add(Lose, 1f);
        }
        else if (HxSingleMono<BattleArea>.Ins.ENEMY.IsAlive())
        {
            Debug.Log("Enemy is exist");
            // A surviving enemy means another round with three new cards, until RoundManager
            // reports its limit, which counts as a loss.
            if (!HxSingleMono<RoundManager>.Ins.IsMax())
            {
                HxSingleMono<PVEController>.Ins.DrawCard(3);
                NewRoundProgress();
            }
            else
            {
                Debug.Log("Round limit");
                DelaySystem.Add(Lose, 1f);
            }
        }
        else
        {
            // Enemy wiped out: User is cleared through DeleteAll, the card manager is reset and
            // three cards are drawn before the next wave starts a second later.
            HxSingleMono<PVEController>.Ins.User.DeleteAll();
            HxSingleton<ENCardManager>.Ins.ClearPresent();
            HxSingleton<ENCardManager>.Ins.ENCardReady();
            HxSingleMono<PVEController>.Ins.DrawCard(3);
            DelaySystem.Add(NewWave, 1f);
        }
    }

    void NewWave()
    {
        // Old enemy shells are removed before the new wave builds its own.
        HxSingleton<BattleMonster>.Ins.ClearEnemyMonster();
        NewWaveProgress();
    }

    void Win()
    {
        HxSingleMono<TimerScaler>.Ins.Clear();
        HxSingleton<Stage>.Ins.TowerBattleOver(true);
    }

    void Lose()
    {
        Debug.Log("Battle,Lose");
        HxSingleMono<TimerScaler>.Ins.Clear();
        HxSingleton<Stage>.Ins.TowerBattleOver(false);
    }

    void NextStep()
    {
        CallSystem.Go();
    }
}
