/*
 * Holds the current battle's identity and settings, and ends each kind of fight. Every
 * ...BattleOver or ...GameOver method calls ClearMemory, which empties the gem, icon and prefab
 * caches and returns to the lobby when the main UI manager exists. Each also reports the result to
 * that mode's server or result screen. PVB and catch-game ends also subscribe to a server callback
 * that removes itself when it fires, then opens the next screen or loads the return scene.
 */
using System;
using UnityEngine;

public enum FightType
{
    PVE,
    Elite,
    PVEGame,
    PVP,
    DinoCatch,
    Tower,
    None,
}

public class Stage : HxSingleton<Stage>
{
    public FightType type;
    public string BattleID;
    public string FieldID;
    public string CJID; // Camera Image
    public bool LightMapped;
    public bool Result;
    public int Wave = 1;
    public int Star = 1;
    public bool PVPResult = true; // FOR DEBUG

    public void MakeStage(string battleId, string fieldId)
    {
        Wave = 1;
        BattleID = battleId;
        CJID = ClientBattleData.Instance.GetClientBattleCtrl(BattleID).imageId;
        FieldID = fieldId;
    }

    public void PVEBattleOver(bool result,int star)
    {
        Result = result;
        Star = star;

        ClearMemory();
        if (Result)
        {
            ServerBattle.Instance.BattleOver(BattleID, FieldID, star);
        }
        else
        {
            ServerBattle.Instance.BattleOver(BattleID, FieldID, star);
        }

    }

	public void TowerBattleOver(bool result)
	{
		ClearMemory();
		// Tower results get a random star count: Random.Range with int bounds excludes the upper
		// bound, so the value is 1, 2 or 3.
		HxSingleton<FightResultManager>.Ins.SetResult(type , result , UnityEngine.Random.Range(1, 4));
	}

    public void PVPBattleOver(bool result)
    {
        ClearMemory();
        // PVP always reports three stars.
        HxSingleton<FightResultManager>.Ins.SetResult(type, result,3);
    }

    public void PVBBattleOver(bool result,int Score)
    {
        Result = result;
        
        ClearMemory();
        if (result)
        {
            // InfectOverFight is called before the handler is attached. The handler detaches
            // itself on the first callback, so each fight end opens PVBResult once.
            GameInfect.Instance.InfectOverFight(Score, result);
            GameInfect.Instance.gameInfectFightHitCallBack += this.PVBWin;
        }
        else
        {
            GameInfect.Instance.InfectOverFight(Score, result);
            GameInfect.Instance.gameInfectFightHitCallBack += this.PVBLose;
        }
    }

    public void PVBWin(string str)
    {
        GameInfect.Instance.gameInfectFightHitCallBack -= this.PVBWin;
        HxSingleMono<PVBResult>.Ins.Open();
        
    }
    public void PVBLose(string str)
    {
        GameInfect.Instance.gameInfectFightHitCallBack -= this.PVBLose;
        HxSingleMono<PVBResult>.Ins.Open();
    }


    public void EliteBattleOver(bool result)
    {
        Result = result;
        ClearMemory();
        if (Result) // Server 1,0
        {
            ServerBattle.Instance.EliteBattleOver(1);
        }
        else
        {
            ServerBattle.Instance.EliteBattleOver(0);
        }
    }

    public void CatchGameOver(bool result)
    {
		ServerPetCaptrue.Instance.CaptrueFieldOver(result);

        ClearMemory();
        if (result)
        {
            // A win opens the catch screen and a loss loads the return scene; each handler removes
            // itself so that a later callback does not run it again.
            ServerPetCaptrue.Instance.serverCaptrueFieldOverCallBack += this.CatchGameWinCallBack;
        }
        else
        {
            ServerPetCaptrue.Instance.serverCaptrueFieldOverCallBack += this.CatchGameLoseCallBack;
        }
    }

    void CatchGameWinCallBack(int result, string petID)
    {
        ServerPetCaptrue.Instance.serverCaptrueFieldOverCallBack -= this.CatchGameWinCallBack;

        HxSingleMono<UIStartCatch>.Ins.Open();
    }
	
	void CatchGameLoseCallBack(int result, string petID)
	{
        ServerPetCaptrue.Instance.serverCaptrueFieldOverCallBack -= this.CatchGameLoseCallBack;

        PELTERIA_SceneManager.Ins.LoadFightGomeBackScene();
	}

    public void GoldGameOver(bool result)
    {
        Result = result;
        ServerBattle.Instance.EndGoldBattle(result);
        GoldBattleResult.Ins.Open(result);
        ClearMemory();
    }

    void ClearMemory()
    {
        HxSingleton<GemManager>.Ins.GEM.Clear();
        HxSingleton<HxIO>.Ins.ICON.Clear();
        
        HxSingleton<HxIO>.Ins.PrefabGo.Clear();
        
        // The lobby call is skipped when no main UI manager exists, while the caches are cleared
        // in any case.
        if (GameUI_MainManager.uiManager != null)
        {
            GameUI_MainManager.uiManager.AppearLobby();
        }
    }


}
