/*
 * Tests the slot machine at two levels: the prefab driven by lever presses and bet buttons, and
 * LogicSlot on its own. Reels built from three rows of five are fed in before a check, so the
 * symbols, bet lines and payouts are fixed. The shared singleton logic holds the balances the
 * prefab charges and pays, while new LogicSlot instances test line checking and cost in isolation.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class SlotMachineTests : EngineTest
	{
		static LogicSlot Logic { get { return HxSingleton<LogicSlot>.Ins; } }

		static HxSlotMachine Machine()
		{
			// The extra frame after instantiating lets the machine's components start before the
			// test touches them.
			GameObject go = (GameObject)Object.Instantiate(Resources.Load("HxSlotMachine"));
			Engine.Step();
			return go.GetComponent<HxSlotMachine>();
		}

		static void Press(HxSlotMachine sm)
		{
			sm.slotbar.SendMessage("OnPress", true);
			sm.slotbar.SendMessage("OnPress", false);
		}

		static void RunUntilStopped(HxSlotMachine sm)
		{
			// Steps until the bar unlocks and returns to None, capped at 1000 frames so a stuck
			// spin still ends the loop, then one more second for the payout and labels.
			for (int frame = 0; frame < 1000 && (sm.slotbar.isLock || sm.slotbar.NowState != SlotBar.BarState.None); frame++)
				Engine.Step();
			Engine.Run(1f);
		}

		static List<List<int>> Reels(params int[][] rows)
		{
			List<List<int>> reels = new List<List<int>>();
			// Turns rows into reels: reel r holds rows[0][r], rows[1][r] and rows[2][r], top to
			// bottom.
			for (int reel = 0; reel < 5; reel++)
				reels.Add(new List<int> { rows[0][reel], rows[1][reel], rows[2][reel] });
			return reels;
		}

		[Fact]
		public void PullingTheLeverSpinsTheReelsOntoTheRolledSymbolsChargesTheBetAndPaysTheWinningLines()
		{
			HxSlotMachine sm = Machine();
			sm.transform.Find("OneBet").gameObject.SendMessage("OnClick");
			int coin = Logic.Coin;
			Logic.SetSimulateSlotResult(Reels(
				new[] { 1, 2, 3, 4, 5 },
				new[] { 6, 6, 6, 6, 6 },
				new[] { 2, 3, 4, 5, 1 }));

			Press(sm);
			Engine.Run(0.2f);
			Assert.True(sm.slotbar.isLock);
			RunUntilStopped(sm);

			List<List<int>> result = Logic.GetSlotResult;
			for (int reel = 0; reel < 5; reel++)
			{
				Assert.Equal(Reel2D.ReelState.STOP, sm.SlotReel[reel].NowState);
				foreach (SlotChip chip in sm.SlotReel[reel].Chips)
				{
					// Chips sit 85 units apart, so y=170 maps to row 0, y=85 to row 1 and y=0 to
					// row 2, while a chip above the window gets a negative row and is skipped.
					int row = 2 - (int)System.Math.Round(chip.transform.localPosition.y / 85f);
					if (row >= 0)
						Assert.Equal("Chip_" + result[reel][row], chip.Chip.spriteName);
				}
			}
			Assert.Equal(5, Logic.ResultLines.Count);
			// Only the middle row of 6s wins, so one bet of 200 and one payout of 20*10*5=1000
			// raise the balance by 800.
			Assert.Equal(coin - 200 + 20 * 10 * 5, Logic.Coin);
			Assert.Equal("C:" + Logic.Coin + "\nG:" + Logic.Gem, sm.NowCoin.text);
			Assert.Equal("LED_On", sm.slotbar.LED.spriteName);

			coin = Logic.Coin;
			Press(sm);
			RunUntilStopped(sm);
			// The second spin's expected payout is counted from whichever lines won.
			int paid = Logic.ResultLines.FindAll(line => line.Result == "Win").Count * 20 * 10 * 5;
			Assert.Equal(coin - 200 + paid, Logic.Coin);
		}

		[Fact]
		public void CheckWinCountsEachBetLineFromTheLeftmostReel()
		{
			LogicSlot logic = new LogicSlot();
			logic.SetSimulateSlotResult(Reels(
				new[] { 3, 3, 3, 5, 3 },
				new[] { 6, 6, 6, 6, 6 },
				new[] { 1, 2, 7, 1, 2 }));
			logic.CheckResult(5);

			// The first result line is the middle row, and lengths count matching symbols from
			// reel 0: five 6s give 5, the top row 3,3,3,5 gives 3, and the bottom row 1,2 gives 1.
			ResultLine win = logic.ResultLines[0];
			Assert.Equal("Win", win.Result);
			Assert.Equal(POWER.P6, win.Type);
			Assert.Equal(5, win.Length);
			Assert.Equal("LittleChance", logic.ResultLines[1].Result);
			Assert.Equal(3, logic.ResultLines[1].Length);
			Assert.Equal("Lose", logic.ResultLines[2].Result);
			Assert.Equal(1, logic.ResultLines[2].Length);
			// This V-shaped line reads top, middle, bottom, middle, top, giving 3,6,7,6,3, so it
			// stops after one symbol.
			Assert.Equal(new[] { 0, 1, 2, 1, 0 }, logic.ResultLines[3].BetLine);
			Assert.Equal("Lose", logic.ResultLines[3].Result);
			Assert.Equal(1, logic.WinCount);
			Assert.Equal(2, logic.ChanceCount);
			Assert.Equal(3, logic.LoseCount);
		}

		[Fact]
		public void ASpinThatCannotBePaidShowsTheMessageUnlocksAndDoesNotSpin()
		{
			HxSlotMachine sm = Machine();
			sm.transform.Find("GemBet").gameObject.SendMessage("OnClick");
			// The gem bet costs 50, and 49 gems falls one short.
			Logic.Gem = 49;
			int coin = Logic.Coin;

			Press(sm);
			Engine.Run(0.2f);

			Assert.True(sm.SMM.gameObject.activeSelf);
			Assert.False(sm.slotbar.isLock);
			Assert.True(sm.slotbar.collider.enabled);
			Assert.Equal(Reel2D.ReelState.STOP, sm.SlotReel[0].NowState);
			Assert.Equal(coin, Logic.Coin);
			Assert.Equal(49, Logic.Gem);

			sm.SMM.gameObject.SendMessage("OnClick");
			Assert.False(sm.SMM.gameObject.activeSelf);
			Assert.Equal("C:" + coin + "\nG:49", sm.NowCoin.text);
		}

		[Fact]
		public void TheMessageCallsBackOnlyOnTheHideAfterItsShow()
		{
			HxSlotMachine sm = Machine();
			int calls = 0;
			sm.SMM.Show(() => calls++);
			sm.SMM.gameObject.SendMessage("OnClick");
			Assert.Equal(1, calls);

			// The click after CoinOut hides the message but must not call the earlier Show's
			// callback again.
			sm.SMM.CoinOut();
			sm.SMM.gameObject.SendMessage("OnClick");

			Assert.Equal(1, calls);
			Assert.False(sm.SMM.gameObject.activeSelf);
		}

		[Fact]
		public void BetLinesMadeBeforeInitAreNotAddedAgain()
		{
			LogicSlot logic = new LogicSlot();
			logic.CreateBetLine();
			logic.SetSimulateSlotResult(Reels(
				new[] { 1, 2, 3, 4, 5 },
				new[] { 6, 6, 6, 6, 6 },
				new[] { 2, 3, 4, 5, 1 }));
			logic.CheckResult(5);

			// Bet lines made by the early CreateBetLine call are kept once, so only five lines are
			// checked.
			Assert.Equal(5, logic.ResultLines.Count);
			Assert.Equal(1, logic.WinCount);
			Assert.Equal(4, logic.LoseCount);
		}

		[Fact]
		public void BetButtonsSetTheLevelAndCheckCostChargesOnlyWhatTheBalanceCovers()
		{
			HxSlotMachine sm = Machine();
			Assert.Equal("Use: 200", sm.NowBet.text);
			sm.transform.Find("TwoBet").gameObject.SendMessage("OnClick");
			Assert.Equal("Use: 400", sm.NowBet.text);
			sm.transform.Find("GemBet").gameObject.SendMessage("OnClick");
			Assert.Equal("Use: ◆ x50", sm.NowBet.text);
			Assert.Equal(LogicSlot.BETTYPE.GEM, Logic.BetType);

			LogicSlot logic = new LogicSlot();
			logic.SetBet(LogicSlot.BETTYPE.GEM, 50, 1);
			// A 50-gem bet succeeds twice and then fails with the balance at 0, so a refused cost
			// leaves the balance as it was.
			Assert.True(logic.CheckCost());
			Assert.True(logic.CheckCost());
			Assert.False(logic.CheckCost());
			Assert.Equal(0, logic.Gem);
			logic.SetBet(LogicSlot.BETTYPE.COIN, 20, 20);
			logic.Coin = 400;
			// A bet of 20 and 20 against 400 coins takes the balance exactly to 0, and the next
			// charge is refused.
			Assert.True(logic.CheckCost());
			Assert.Equal(0, logic.Coin);
			Assert.False(logic.CheckCost());
		}
	}
}
