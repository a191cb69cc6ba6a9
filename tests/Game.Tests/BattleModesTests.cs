/*
 * Runs whole battles of each mode for a returning player and checks the levels loaded, the UI text
 * and the Account record the fights write to. The battles are started either through the start
 * program's battle command or through the city's menus. Battle enters the city, sends the command
 * and runs engine time; the other tests click through menus and step or run the engine until a
 * result shows. Levels lists the loaded level names in order, and a test prepares Account before
 * StartCity to set the player's stars, team or medal chips.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>The arena, boss, tower, gold, catch and medal-grab battles, as a returning player.</summary>
	public class BattleModesTests : CityTest
	{
		/// <summary>The start program's battle command: the server's enter, then the fight scene.</summary>
		void Battle(SceneManager.SCENE scene, FightType type, string battleId, float seconds)
		{
			StartCity();
			// The second id is the battle id with _1 appended, so Ba30001 fights Ba30001_1.
			global::Start.Program.Battle(scene, type, battleId, battleId + "_1");
			Engine.Run(seconds);
		}

		[Fact]
		public void TheArenaIsWonAndItsResultGoesBackToTheCity()
		{
			Battle(SceneManager.SCENE.Pvp, FightType.PVP, "Ba30001", 60f);

			// The first two names belong to reaching the city; the fight adds the loading scene,
			// its battle level and the city again.
			Assert.Equal(new[] { "LoadScene", "Battle_PVP", "City" }, Levels.Skip(2));
			Assert.True(HxSingleton<FightResultManager>.Ins.isSuccess);
			Assert.Equal(FightType.PVP, HxSingleton<FightResultManager>.Ins.types);
		}

		[Fact]
		public void GameSkipOpensWhenTheArenaFightStartsAndAPressDecidesItByTeamPower()
		{
			Battle(SceneManager.SCENE.Pvp, FightType.PVP, "Ba30001", 5f);
			Assert.Equal("Battle_PVP", Levels.Last());
			Assert.True(HxSingleMono<GameSkip>.Ins.Box.enabled);
			// The press decides the fight at once: the enemy is dead before any engine time
			// passes.
			HxSingleMono<GameSkip>.Ins.OnPress(true);
			Assert.False(HxSingleMono<BattleArea>.Ins.ENEMY.IsAlive());
			Engine.Run(4f);
			Assert.Equal("City", Levels.Last());
			Assert.True(HxSingleton<FightResultManager>.Ins.isSuccess);
		}

		[Fact]
		public void TheBossShowsItselfTakesTheHitAndTheResultGivesPrestigeAndAsksToTellFriends()
		{
			Battle(SceneManager.SCENE.Pvb, FightType.PVE, "Ba60001", 12f);
			Assert.Equal("大BOSS[ff0000]岩甲兽[-]", Text("BossComming/Root/Name"));
			Engine.Run(100f);

			// Prestige is a tenth of 10000 minus the hp left, in integer division: 7505 left gives
			// 2495 / 10 = 249.
			int left = (int)Account["GameInfect"]["hp"];
			Assert.InRange(left, 1, 9999);
			Assert.Equal((10000 - left) / 10, (int)Account["GameInfect"]["prestige"]);
			Assert.Equal(left.ToString(), Text("PVBResult/Result/Hp"));
			Assert.Equal(((10000 - left) / 10).ToString(), Text("PVBResult/Result/Prestige"));
			Assert.Equal("1", Text("PVBResult/Result/Rank"));

			// A loss against the player's own boss offers to tell friends before going back.
			ClickObject(Find("PVBResult/Result/Close"));
			Assert.True(Find("PVBResult/Invite").activeSelf);
			ClickObject(Find("PVBResult/Invite/OK"));
			// Telling friends records the message id as the first entry of the told list.
			Assert.Equal("Msg10001", (string)Account["GameInfect"]["told"][0]);
			Assert.Equal("City", Levels.Last());
		}

		[Fact]
		public void TheBossResultTakesItsHandlerOffSoALaterFightOpensItOnce()
		{
			// 112 seconds are the 12 and 100 of the boss test above, so the result screen is open.
			Battle(SceneManager.SCENE.Pvb, FightType.PVE, "Ba60001", 112f);
			Assert.True(Find("PVBResult/Result").activeSelf);

			// Reads the private handler field by reflection; null means the result removed its
			// handler, so the next boss fight can't raise it a second time.
			System.Reflection.FieldInfo handlers = typeof(GameInfect).GetField("gameInfectFightHitCallBack", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			Assert.Null(handlers.GetValue(GameInfect.Instance));
		}

		[Fact]
		public void ATowerLossShowsTheFailureScreenAndATouchOpensTheTowerStart()
		{
			Battle(SceneManager.SCENE.Tower, FightType.Tower, "Ba40001", 90f);

			Assert.Equal("City", Levels.Last());
			Assert.Equal("菜鸟敌人部队", Label("UI/COPTER/Failure/NpcName"));
			Assert.Equal("Lv.3", Label("UI/COPTER/Failure/NpcLevel"));
			Assert.Equal("Lv.1", Label("UI/COPTER/Failure/SelfLevel"));
			// A touch lasts one frame, as Input.EndFrame clears it, so a single Step delivers it.
			Input.Touch();
			Engine.Step();
			Assert.False(Find(Root + "UI/COPTER/Failure").activeSelf);
			Assert.True(Find(Root + "UI/COPTER/Start").activeSelf);

			// The tower's rewards: the point tab lists each reward row's drops.
			Click("UI/COPTER/Start/ChengJiu/1");
			Assert.Equal("试炼之塔5层奖励", Label("UI/COPTER/Start/ChengJiu/Item(Clone)/Name"));
			Assert.Equal("金币*500", Label("UI/COPTER/Start/ChengJiu/Item(Clone)/Drop1/Label"));
		}

		[Fact]
		public void TheGoldRowIsLockedUntilItsFieldHasAStar()
		{
			StartCity();
			Click("Lobby/Menu/GoldBattle");

			// With no star yet, row 0 shows only its greyed EnterHui button, and OpenCon names the
			// field that unlocks it.
			Assert.False(Find(Root + "UI/GOLDBATTLE/Ctrl/Row0/Enter").activeSelf);
			Assert.True(Find(Root + "UI/GOLDBATTLE/Ctrl/Row0/EnterHui").activeSelf);
			Assert.Contains("泥泥怪森林", Label("UI/GOLDBATTLE/Ctrl/Row0/OpenCon"));
		}

		[Fact]
		public void AGoldBattleFromItsRowCountsTheGoldAndCrystalUp()
		{
			// One star on Ba10001_1 is the star the gold row waits for.
			Account["stars"] = new JObject { { "Ba10001_1", 1 } };
			StartCity();
			Click("Lobby/Menu/GoldBattle");
			Click("UI/GOLDBATTLE/Ctrl/Row0/Enter");
			int frames = 0;
			while (!Find("Battle_Gold/GoldBattleResult/Root/Next").activeSelf && frames++ < 3000) Engine.Step();
			Engine.Run(1f);

			// One second into the result the gold is still counting up; two more seconds reach the
			// full 300.
			Assert.InRange(int.Parse(Text("Battle_Gold/GoldBattleResult/Root/Win/Gold")), 1, 299);
			Engine.Run(2f);
			Assert.Equal("300", Text("Battle_Gold/GoldBattleResult/Root/Win/Gold"));
			Assert.Equal("20", Text("Battle_Gold/GoldBattleResult/Root/Win/LingJing"));
			Assert.True(Find("Battle_Gold/GoldBattleResult/Root/Over").activeSelf);
			Assert.Equal(5300, (int)Account["GamePlayer"]["gold"]);
			Assert.Equal(20, (int)Account["GamePlayer"]["lingJing"]);
			ClickObject(Find("Battle_Gold/GoldBattleResult/Root/Over"));
			Assert.Equal("City", Levels.Last());
		}

		[Fact]
		public void ALostGoldBattleGoesBackToTheCityFromItsResult()
		{
			Account["stars"] = new JObject { { "Ba10001_1", 1 } };
			Account["GameTeam"] = new JArray();
			StartCity();
			Click("Lobby/Menu/GoldBattle");
			Click("UI/GOLDBATTLE/Ctrl/Row0/Enter");
			Engine.Run(20f);

			Assert.False(Find("Battle_Gold/GoldBattleResult/Root/Win").activeSelf);
			// activeInHierarchy also needs every parent of Lose active, so the lose panel is
			// really on screen.
			Assert.True(Find("Battle_Gold/GoldBattleResult/Root/Lose").activeInHierarchy);
			ClickObject(Find("Battle_Gold/GoldBattleResult/Root/Lose"));
			Assert.Equal("City", Levels.Last());
		}

		[Fact]
		public void AWonCatchBattleLeavesThePetWeakOpensTheCapturePromptAndAddsThePet()
		{
			Battle(SceneManager.SCENE.Catch, FightType.DinoCatch, "Ba70001", 40f);

			Assert.Equal("野生 [ff0000]泥泥怪[-] 虚弱了,是时候捕捉了~", Text("UIStartCatch/Root/Label"));
			// The caught pet is in GameCards already, before the Catch button is pressed.
			Assert.Contains(Account["GameCards"], c => (string)c["cardId"] == "Ca10002");
			ClickObject(Find("UIStartCatch/Root/Catch"));
			Assert.Equal("City", Levels.Last());
		}

		[Theory]
		[InlineData(0, true)]
		[InlineData(1, false)]
		public void AGrabFromTheMedalScreenFightsTheHolderAndShowsWhetherTheChipWasWon(int enemy, bool won)
		{
			StartCity();
			Click("Lobby/Menu/Medal");
			Assert.Equal(new[] { "路人甲", "岩甲高手" }, new[] { 0, 1 }.Select(i => Label("UI/MEDAL/Ctrl/Grab/Enemy" + i + "/Name")));
			// The grab button of holder n sits at Enemy n / n Grab, for example Enemy0/0Grab.
			Click("UI/MEDAL/Ctrl/Grab/Enemy" + enemy + "/" + enemy + "Grab");
			Engine.Run(90f);

			string result = Root + "UI/MEDAL/Ctrl/Result/";
			Assert.Equal(new[] { "LoadScene", "Battle_Medal", "City" }, Levels.Skip(2));
			Assert.Equal(won, Find(result + "Success").activeSelf);
			Assert.Equal(won, Find(result + "Cards").activeSelf);
			// The fought chip, index 1 of the first medal, becomes 1 only on a win.
			Assert.Equal(won ? 1 : 0, (int)Account["GameMedal"][0]["chips"][1]);
			Assert.Equal(won ? "+20" : "+0", Text(result + "Exp"));
			// sp ends at 59 whether or not the grab is won.
			Assert.Equal(59, (int)Account["GamePlayer"]["sp"]);
			if (!won) return;
			ClickObject(Find(result + "Cards/Card1"));
			Engine.Run(1f);
			Assert.Equal("80", Text(result + "Coin"));
			Assert.Equal("Me10001_2 X1", Label("GetItem/Label"));
		}

		[Fact]
		public void AGrabWithEveryChipHeldFightsForTheFirstChipAndShowsItsResult()
		{
			Account["GameMedal"][0]["chips"] = new JArray(1, 1, 1);
			StartCity();
			Click("Lobby/Menu/Medal");
			Click("UI/MEDAL/Ctrl/Grab/Enemy0/0Grab");
			Engine.Run(90f);

			Assert.True(Active("UI/MEDAL/Ctrl/Result"));
			// Only the first chip goes up, from 1 to 2.
			Assert.Equal(new[] { 2, 1, 1 }, GameMedal.Instance.medals[0].chips);
		}
	}
}
