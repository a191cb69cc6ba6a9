/*
 * Slot-machine logic. Reel symbols come either from a random fill or from a result injected once
 * through SetSimulateSlotResult. CheckWin then scores the five bet lines into ResultLines and the
 * Win, Chance and Lose tallies. Bet lines must be loaded by Init or CreateBetLine, and reels
 * generated, before CheckWin runs. SetBet, CheckLeft and CheckCost manage the coin or gem balance
 * for a spin.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class LogicSlot : HxSingleton<LogicSlot>
{
    public enum BETTYPE
    {
        COIN,
        GEM,
    }
    public bool IsInit = false;
    public int WinCount = 0;
    public int ChanceCount = 0;
    public int LittleChanceCount = 0;
    public int LoseCount = 0;
    public bool HaveInputResult = false;
    // User
    public BETTYPE BetType;
    public int Coin = 10000;
    public int MaxCoin = 10000;
    public int Gem = 100;
    public int MaxGem = 100;
    public int Bet = 1;
    public int Times = 1;

    // Find Line
    public int[] Line1 = {1,1,1,1,1};
    /// <summary>
    /// Each array gives, reel by reel, the row (0 to 2) that the line reads. Line2 reads row 0
    /// throughout, and Line4 {0,1,2,1,0} goes from row 0 down to row 2 and back.
    /// </summary>
    public int[] Line2 = {0,0,0,0,0};
    public int[] Line3 = {2,2,2,2,2};
    public int[] Line4 = {0,1,2,1,0};
    public int[] Line5 = {2,1,0,1,2};
    /// <summary>
    /// Holds the same array objects as Line1 to Line5, not copies.
    /// </summary>
    public List<int[]> BetLineID = new List<int[]>();

    // Slot
    List<List<int>> ReelResult = new List<List<int>>();
    /// <summary>
    /// One entry per bet line, in BetLineID order, rebuilt on each CheckWin.
    /// </summary>
    public List<ResultLine> ResultLines = new List<ResultLine>();

    
    /// <summary>
    /// The lines are added only once. Init and CreateBetLine add them only when the list is empty,
    /// so calling both, in either order, does not duplicate them.
    /// </summary>
    public void Init()
    {
        if(IsInit==false && BetLineID.Count==0)
        {
            IsInit = true;

            BetLineID.Add(Line1);
            BetLineID.Add(Line2);
            BetLineID.Add(Line3);
            BetLineID.Add(Line4);
            BetLineID.Add(Line5);
        }
    }

    // 這個函式可以模擬抽出幾次的結果
    public void CheckResult(int Count)
    {
        // Count is the number of reels generated. CheckWin reads five reels per line, so Count
        // must be at least 5.
        WinCount = 0;
        ChanceCount = 0;
        LoseCount = 0;
        Init();
        SimulateSlotResult(Count);
        CheckWin();
        Debug.Log("WinCount: " + WinCount + " ChanceCount: " + ChanceCount + " LoseCount: " + LoseCount);
    }

    // 設定指定的結果
    public void SetSimulateSlotResult( List<List<int>> InputResult)
    {
        // Keeps the caller's list itself, not a copy. The next SimulateSlotResult consumes the
        // flag and leaves it in place, and a later random fill clears and refills that same list.
        HaveInputResult = true;
        ReelResult = InputResult;
    }
    
    // 模擬從伺服器端回來的結果
    public void SimulateSlotResult(int ReelCount)
    {
        // 若有指定的結果，那就優先使用指定的。
        if(HaveInputResult)
        {
            HaveInputResult = false;
        }
        else
        {
            // Builds ReelResult as ReelCount reels of three symbols each, indexed [reel][row].
            ReelResult.Clear();
            for (int X = 0; X < ReelCount; X++)
            {
                List<int> rows = new List<int>();
                // 這個檢查要由柱子的卷軸長度來決定
                for (int Y = 0; Y < 3; Y++)
                {
                    // Three rows per reel, matching the row indices 0 to 2 used by the bet lines.
                    rows.Add(Common.RandomValue(7));
                }
                ReelResult.Add(rows);
            }
        }
    }
    
    // 給螢幕顯示用的，秀出結果跑馬燈
    public List<List<int>> GetSlotResult
    {
        // Returns the live list, so its contents change when the next result is generated.
        get{return ReelResult;}
    }

    // 計算是否滿足線連結，並算出結果
    public void CheckWin()
    {
        // For each line, counts how many reels from the left show the same symbol, stopping at the
        // first mismatch. Example: on Line4 with symbols 3,3,3,5,3 the run stops at the fourth
        // reel, three match, and the line is LittleChance.
        ResultLines.Clear();

        for (int LineIndex = 0; LineIndex < BetLineID.Count; LineIndex++)
        {
            ResultLine NewResult = new ResultLine();
            for (int ReelId = 0; ReelId < BetLineID[LineIndex].Length; ReelId++)
            {
                NewResult.BetLine = BetLineID[LineIndex];
                if(NewResult.ALine.Count<1)
                {
                    // The first reel's symbol also sets the line's Type.
                    NewResult.Type = (POWER)ReelResult[ReelId][BetLineID[LineIndex][ReelId]];
                    NewResult.ALine.Add(ReelResult[ReelId][BetLineID[LineIndex][ReelId]]);
                }
                else
                if(ReelResult[ReelId][BetLineID[LineIndex][ReelId]]==NewResult.ALine[NewResult.ALine.Count-1])
                {
                    NewResult.ALine.Add(ReelResult[ReelId][BetLineID[LineIndex][ReelId]]);
                }
                else
                {
                    break;
                }
                
            }
            // 中獎
            if(NewResult.Length==5)
            {
                // A full five-symbol line counts both as a win and as a chance.
                WinCount+=1;
                ChanceCount+=1;
                NewResult.Result = "Win";
            }
            // 再刷一次，以四個相同為例
            if(NewResult.Length==4)
            {
                ChanceCount+=1;
                NewResult.Result = "Chance";
            }
            // 再刷一次，以三個相同為例
            if(NewResult.Length==3)
            {
                // LittleChance adds to the same ChanceCount tally as Chance.
                ChanceCount+=1;
                NewResult.Result = "LittleChance";
            }
            // 輸
            if(NewResult.Length<=2)
            {
                LoseCount+=1;
                NewResult.Result = "Lose";
            }

            // 把結果加入
            ResultLines.Add(NewResult);
        }
    }

    public void CreateBetLine()
    {
        if(BetLineID.Count==0)
        {
            BetLineID.Add(Line1);
            BetLineID.Add(Line2);
            BetLineID.Add(Line3);
            BetLineID.Add(Line4);
            BetLineID.Add(Line5);
        }
    }

    public void InitBet()
    {
    }

    public void SetBet(BETTYPE Type,int bet,int times)
    {
        BetType = Type;
        Bet = bet;
        Times = times;
    }

    public bool CheckLeft()
    {
        switch(BetType)
        {
            case BETTYPE.COIN:
                // Only checks that the chosen currency is above zero, not that it covers the bet;
                // CheckCost does that.
                if(Coin<=0)
                    return false;
                break;

            case BETTYPE.GEM:
                if(Gem<=0)
                    return false;
                break;
        }
        return true;

    }

    public bool CheckCost()
    {
        switch(BetType)
        {
            case BETTYPE.COIN:
                // Deducts Times*Bet only when affordable. With Bet 5 and Times 3 the cost is 15,
                // so Coin 10 returns false and nothing is deducted.
                if(Coin<(Times*Bet))
                return false;
                Coin -= (Times*Bet);
                break;

            case BETTYPE.GEM:
                if(Gem<(Times*Bet))
                return false;
                Gem -= (Times*Bet);
                break;
        }

        return true;

    }
}
