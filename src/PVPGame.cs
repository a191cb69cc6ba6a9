/*
 * Drives a PVP battle as a chain of steps held in CallSystem, where each step ends by calling
 * NextStep to start the next one. A step may call it directly, after a delay through DelaySystem,
 * or through a completion callback. Start sends the apply request and waits for the fight scene to
 * load; InitProgress then queues land setup, both sides' monsters, the round banner and the fight.
 * When a fight ends, CheckResult clears the queue and chooses a loss, a new round, a new wave, or
 * a win once no enemy can spawn. Update must keep pumping DelaySystem for the timed steps to run.
 */
using UnityEngine;

public class PVPGame : HxSingleMono<PVPGame>
{
    public PetMaker.TYPE PetType;
    public Probe CallSystem = new Probe();
    public Echo DelaySystem = new Echo(Echo.THREAD.Single);
    bool SkipOpened;

    void Start()
    {
        HxSingleton<ApplyServer>.Ins.SendApply(PetType);
        GameUI_CallBack.Instance.openFightSceneOverCallBack += this.LoadOver;
    }

    void Update()
    {
        DelaySystem.Read();
    }

    void LoadOver()
    {
        // The handler unsubscribes first, so a later scene-load event does not start the step
        // chain again.
        GameUI_CallBack.Instance.openFightSceneOverCallBack -= this.LoadOver;
        InitProgress();
    }

    public void InitProgress()
    {
        CallSystem.Add(new Probe.Msg(MakeStartLand));
        CallSystem.Add(new Probe.Msg(PlayerMonsterBorn));
        CallSystem.Add(new Probe.Msg(PlayerMonsterBornOver));

        CallSystem.Add(new Probe.Msg(EnemyMonsterBorn));

        CallSystem.Add(new Probe.Msg(RoundReport));

        // BATTLE panel
        CallSystem.Add(new Probe.Msg(BattleReady));
        CallSystem.Add(new Probe.Msg(BattleStart));
        NextStep();
    }
    public void NewRoundProgress()
    {
        // BATTLE panel
        CallSystem.Add(new Probe.Msg(BattleReady));
        CallSystem.Add(new Probe.Msg(BattleStart));
        NextStep();
    }
    public void NewWaveProgress()
    {
        CallSystem.Add(new Probe.Msg(EnemyMonsterBorn));
        CallSystem.Add(new Probe.Msg(SearchEnemyMonster));
        CallSystem.Add(new Probe.Msg(SearchEnemyOver));
        CallSystem.Add(new Probe.Msg(RoundReport));
        // BATTLE panel
        CallSystem.Add(new Probe.Msg(BattleReady));
        CallSystem.Add(new Probe.Msg(BattleStart));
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
        HxSingleMono<MasterShow>.Ins.OverCall.TempLink(new Evn.Call(NextStep));
        HxSingleMono<MasterShow>.Ins.ShowReady();
    }
    void MasterShowOver()
    {
        HxSingleMono<TimerScaler>.Ins.Online();
        HxSingleMono<Camera3D>.Ins.Open();
        HxSingleMono<Camera3D>.Ins.OpMode(0f);
        NextStep();
    }

    void PlayerMonsterBorn() // Push Camera Back
    {
        HxSingleMono<BGM>.Ins.Play("Boss_BGM");
        HxSingleMono<Camera3D>.Ins.LocatTo(HxSingleMono<LandController>.Ins.BATTLELAND.PathAnchor.position);
        HxSingleMono<BattleArea>.Ins.SetTo(HxSingleMono<LandController>.Ins.BATTLELAND.PathAnchor.position);
        HxSingleMono<BattleArea>.Ins.PLAYER.MonsterBorn();
        HxSingleton<BattleMonster>.Ins.PLAYER.PVPFormation();
        HxSingleMono<BattleArea>.Ins.PLAYER.RegisterSkill();
        // NextStep is passed as the launch callback rather than called here, so the next step
        // waits until the player's monsters finish launching.
        HxSingleMono<BattleArea>.Ins.PLAYER.MonsterLaunch(new Evn.Call(NextStep));

    }
    void PlayerMonsterBornOver()
    {
        HxSingleton<ENCardManager>.Ins.ENCardReady();
        HxSingleMono<Camera3D>.Ins.ContactMode(0f);
        NextStep();
    }
    void EnemyMonsterBorn() // From Pool
    {
        HxSingleMono<BattleArea>.Ins.SetTo(HxSingleMono<LandController>.Ins.BATTLELAND.PathAnchor.position);
        // Enemy Born
        if (HxSingleMono<BattleArea>.Ins.ENEMY.MonsterBorn(PetType))
        {
            // When MonsterBorn succeeds, the wave counter advances and NextStep waits for the
            // enemy launch. When it fails, the chain is left waiting and the win is scheduled one
            // second later instead.
            HxSingleton<BattleMonster>.Ins.ENEMY.PVPFormation();
            HxSingleMono<BattleArea>.Ins.ENEMY.MonsterLaunch(new Evn.Call(NextStep));
            HxSingleMono<RoundManager>.Ins.NewWave();
        }
        else
        {
            // Player Win
            DelaySystem.Add(new Echo.Msg(Win), 1f);
        }
    }

    void SearchEnemyMonster()
    {
        HxSingleMono<Camera3D>.Ins.MoveTo(HxSingleMono<LandController>.Ins.BATTLELAND.PathAnchor.position, new Evn.Call(NextStep));
        HxSingleMono<BattleArea>.Ins.PLAYER.PushLine();
    }
    void SearchEnemyOver()
    {
        HxSingleMono<Camera3D>.Ins.ContactMode(0f);
        NextStep();
    }
    void RoundReport() // When Round Report
    {
        HxSingleMono<RoundStart>.Ins.Open();
        // The banner stays up for 1.5 seconds before the next step, and BattleReady adds another
        // half second before the fight.
        DelaySystem.Add(new Echo.Msg(NextStep), 1.5f);
    }
    void BattleReady()
    {
        HxSingleMono<Camera3D>.Ins.BattleMode(0.2f);
        DelaySystem.Add(new Echo.Msg(NextStep), 0.5f);
    }
    void BattleStart()
    {
        // The skip opens once, when the fight starts; a press then decides the fight.
        if (!SkipOpened)
        {
            SkipOpened = true;
            HxSingleMono<GameSkip>.Ins.Open();
        }
        HxSingleMono<PVPController>.Ins.BattleReady();
        // Both sides share the controller's round-over event, so a wiped-out side ends the round
        // through the same CheckResult path as exhausted action queues.
        HxSingleMono<BattleArea>.Ins.PLAYER.WhenAllMemberDown = HxSingleMono<PVPController>.Ins.WhenRoundOver;
        HxSingleMono<BattleArea>.Ins.ENEMY.WhenAllMemberDown = HxSingleMono<PVPController>.Ins.WhenRoundOver;
        HxSingleMono<PVPController>.Ins.WhenRoundOver.TempLink(new Evn.Call(CheckResult));
        HxSingleMono<PVPController>.Ins.BattleAction();
    }
    public void CheckResult() // CheckResult
    {
        // Battle Done
        CallSystem.Clear();
        // Clearing both the step queue and the action queues drops any steps or actions left over
        // from the ended round before the next sequence is queued.
        HxSingleMono<PVPController>.Ins.WaitForCheckResult();
        if (!HxSingleMono<BattleArea>.Ins.PLAYER.IsAlive())
        {
            DelaySystem.Add(new Echo.Msg(Lose), 1f);
        }
        else
        {
            if (HxSingleMono<BattleArea>.Ins.ENEMY.IsAlive())
            {
                // Player and enemy both alive: another round starts unless RoundManager reports
                // the round limit, which counts as a loss.
                if (!HxSingleMono<RoundManager>.Ins.IsMax())
                {
                    // New Round
                    NewRoundProgress();
                }
                else
                {
                    Debug.Log("Round limit");
                    DelaySystem.Add(new Echo.Msg(Lose), 1f);
                }
            }
            else
            {
                // Enemy wiped out: the energy cards are reset, and one second later the enemies
                // are cleared and a new wave is queued. If no enemy spawns then, EnemyMonsterBorn
                // schedules the win.
                HxSingleton<ENCardManager>.Ins.ClearPresent();
                HxSingleton<ENCardManager>.Ins.ENCardReady();
                DelaySystem.Add(new Echo.Msg(NewWave), 1f);
            }
        }
    }

    void NewWave()
    {
        HxSingleton<BattleMonster>.Ins.ClearEnemyMonster();
        NewWaveProgress();
    }
    void Win()
    {
        HxSingleMono<TimerScaler>.Ins.Clear();
        HxSingleton<Stage>.Ins.PVPBattleOver(true);
    }
    void Lose()
    {
        HxSingleMono<TimerScaler>.Ins.Clear();
        HxSingleton<Stage>.Ins.PVPBattleOver(false);
    }
    void NextStep()
    {
        CallSystem.Go();
    }
}
