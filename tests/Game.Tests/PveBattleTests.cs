/*
 * Plays PVE battles entered from the City lobby by a returning player. Each test shapes the
 * server-side account first, then checks what the server recorded, the win or defeat screen and
 * the battle controllers. EnterFromLobby is the shared way in. Its seconds decide how far the
 * battle runs before the checks: 8 s for a card still in hand, 90 s for a whole win.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class PveBattleTests : CityTest
	{
		// A returning player logs in to the City and takes a mission's battle from its lobby.
		void EnterFromLobby(string fieldId, float seconds)
		{
			StartCity();
			GameUI_MainManager.uiManager.GoToDropBattle(fieldId);
			Engine.Run(seconds);
		}

		[Fact]
		public void AMissionBattleFromTheLobbyIsWonOverTwoWavesAndTheResultShowsWhatTheServerCredited()
		{
			EnterFromLobby("Ba10001_1", 90f);

			Assert.Equal(new[] { "Title", "City", "LoadScene", "Battle_PVE" }, Levels);
			Assert.Equal(3, (int)Account["stars"]["Ba10001_1"]);
			// Gold starts at 5000, which the loss test finds unchanged. So 5150 matches the 150
			// coins the win screen shows, just as exp 60 matches its Exp label.
			Assert.Equal(5150, (int)Account["GamePlayer"]["gold"]);
			Assert.Equal(2, (int)Account["items"]["It10001"]);
			Assert.Equal(1, (int)Account["GameQuestData"]["Rw10020"]);
			Assert.Equal(60, GamePlayer.Instance.data.exp);
			// After the battle GamePlayer and ServerPlayer share one data object, not two copies.
			Assert.Same(GamePlayer.Instance.data, ServerPlayer.Instance.data);
			Assert.Equal("150", Text("RewardManager/Win/Content/Coin"));
			Assert.Equal("60", Text("RewardManager/Win/Content/Exp"));
			Assert.Equal("经验药水", Text("RewardManager/Win/Content/Items/A1/DropItem(Clone)/Name"));
			Assert.Equal("泥泥怪碎片", Text("RewardManager/Win/Content/Items/A2/DropItem(Clone)/Name"));
			Assert.Equal(3, new[] { "S1", "S2", "S3" }.Count(s => Find("RewardManager/Win/Content/Stars/" + s).activeSelf));
			Assert.True(HxSingleMono<RewardManager>.Ins.Box.enabled);

			// OnPress(false) is the release that closes the result screen; one second later the
			// City is loaded.
			HxSingleMono<RewardManager>.Ins.OnPress(false);
			Engine.Run(1f);
			Assert.Equal("City", Levels.Last());
		}

		[Fact]
		public void AWonBattlesItemDropIsInTheItemBagBackInTheCity()
		{
			EnterFromLobby("Ba10001_1", 90f);
			HxSingleMono<RewardManager>.Ins.OnPress(false);
			Engine.Run(1f);

			Click("Lobby/Menu/Item");
			// The item bag test with no battle finds five slots; the won drop makes six.
			Assert.Equal(6, Find(Root + "UI/ITEM/Bag/Grid").transform.childCount);
		}

		[Fact]
		public void ACardDrawnInHandIsPlayedOnAPressAndItsSkillHitsAnEnemy()
		{
			EnterFromLobby("Ba10001_1", 8f);
			PVEController controller = HxSingleMono<PVEController>.Ins;
			// Eight seconds in, exactly one card is in hand, and its skill is taken before the
			// press.
			SkillCard card = Assert.Single(controller.pusher.Cards);
			Assert.Equal("撞击", card.SkillName.text);
			skDt skill = card.ENCurrent.CurrentSkDt;
			int over = 0;
			skill.WhenOverCall.TempLink(() => over++);

			// The press moves the card into User.CARD. Once the skill has hit, both the queue and
			// the hand are empty.
			card.OnPress(true);
			Assert.Single(controller.User.CARD);
			Engine.Run(3f);

			Assert.Equal(1, over);
			Assert.Contains(skill.PrimaryTarget, HxSingleMono<BattleArea>.Ins.ENEMY.MEMBER);
			Assert.True(skill.PrimaryTarget.Copy.hp < skill.PrimaryTarget.Base.hp);
			Assert.Empty(controller.User.CARD);
			Assert.Empty(controller.pusher.Cards);
		}

		[Fact]
		public void AutoBattleOnAVip1PressPlaysTheCardsInHandAndIsSaved()
		{
			Account["GamePlayer"]["vipLevel"] = 1;
			EnterFromLobby("Ba10001_1", 8f);
			PVEController controller = HxSingleMono<PVEController>.Ins;
			skDt skill = Assert.Single(controller.pusher.Cards).ENCurrent.CurrentSkDt;
			int over = 0;
			skill.WhenOverCall.TempLink(() => over++);

			// SendMessage delivers OnPress to the Auto button the same way a real press would.
			Find("PVEGame/Auto").SendMessage("OnPress", true);
			Engine.Run(4f);

			Assert.Equal(1, over);
			Assert.Equal(1, PlayerPrefs.GetInt("AutoGame"));
		}

		[Fact]
		public void AutoBattleStaysOffForVip0AndAPressOnlyShowsTheMessage()
		{
			EnterFromLobby("Ba10001_1", 8f);

			Find("PVEGame/Auto").SendMessage("OnPress", true);
			Engine.Run(2f);

			// At VIP 0 the press only shows the VIP message. The card stays in hand and AutoGame
			// is never saved.
			Assert.Equal("自動戰鬥[ff0000]Vip1[-]開啟.", Text("MessageBox/Root/Text"));
			Assert.Single(HxSingleMono<PVEController>.Ins.pusher.Cards);
			Assert.False(PlayerPrefs.HasKey("AutoGame"));
		}

		[Fact]
		public void AWeakTeamLosesAndTheDefeatScreenShowsTheHintsOfThePlayersLevelBand()
		{
			// Level 18 lights only the middle of the three defeat hint groups, Stage1, and the
			// battle gives no stars or gold.
			Account["GamePlayer"]["playerLevel"] = Account["GamePlayer"]["level"] = 18;
			EnterFromLobby("Ba10002_1", 60f);

			Assert.True(Find("RewardManager/Lose").activeSelf);
			Assert.False(Find("RewardManager/Win").activeSelf);
			Assert.Equal(new[] { false, true, false }, new[] { 0, 1, 2 }.Select(i => Find("RewardManager/Lose/Stage" + i).activeSelf));
			Assert.Equal("30", Text("RewardManager/Lose/Attack"));
			Assert.Empty((JObject)Account["stars"]);
			Assert.Equal(5000, (int)Account["GamePlayer"]["gold"]);
		}

		[Fact]
		public void AnAdviceButtonOfTheDefeatScreenOpensItsScreenBackInTheCity()
		{
			// An empty team loses within 20 s. The defeat screen's Stage0 button 7 then goes back
			// to the City and opens the STONE screen.
			Account["GameTeam"] = new JArray();
			EnterFromLobby("Ba10001_1", 20f);

			ClickObject(Find("RewardManager/Lose/Stage0/7"));
			Assert.Equal("City", Levels.Last());
			Assert.Equal(GameUIType.STONE, GameUI_MainManager.uiManager.nowType);
			Assert.True(Find(Root + "UI/STONE/GameUI_GameStone").activeInHierarchy);
		}

		[Fact]
		public void LosingAMemberTakesAStarOff()
		{
			// Ca10002 at level 1 leads the team with Ca10001 at level 3. The battle is still won,
			// and the lost member costs the third star.
			Account["GameTeam"] = new JArray("Ca10002", "Ca10001");
			Account["GameCards"] = new JArray(new JObject { { "cardId", "Ca10001" }, { "level", 3 } }, new JObject { { "cardId", "Ca10002" }, { "level", 1 } });
			EnterFromLobby("Ba10002_1", 60f);

			Assert.Equal(2, (int)Account["stars"]["Ba10002_1"]);
			Assert.Equal(new[] { true, true, false }, new[] { "S1", "S2", "S3" }.Select(s => Find("RewardManager/Win/Content/Stars/" + s).activeSelf));
		}

		[Fact]
		public void TheRoundLimitEndsTheBattleAsALossWithTheEnemiesStanding()
		{
			EnterFromLobby("Ba10001_1", 12f);
			// NowRound 19 leaves one round before the limit. The label ends at round 20, with
			// enemies alive, a defeat and no exp.
			HxSingleMono<RoundManager>.Ins.NowRound = 19;
			Engine.Run(10f);

			Assert.True(HxSingleMono<BattleArea>.Ins.ENEMY.IsAlive());
			Assert.True(Find("RewardManager/Lose").activeSelf);
			Assert.Equal("回合:20", HxSingleMono<RoundManager>.Ins.Lb.text);
			Assert.Equal(0, (int)Account["GamePlayer"]["exp"]);
		}

		[Fact]
		public void ExpPastTheLevelTableRaisesTheLevelAndOpensTheLevelUpPanelBeforeTheBarFillsOn()
		{
			// 50 exp plus the win's 60 makes 110, which raises the level to 2 both on the server
			// and in ServerPlayer.
			Account["GamePlayer"]["exp"] = 50;
			EnterFromLobby("Ba10001_1", 90f);

			Assert.Equal(2, (int)Account["GamePlayer"]["level"]);
			Assert.Equal(2, ServerPlayer.Instance.data.level);
			GameObject panel = Find("RewardManager/Win/Content/LevelUp(Clone)");
			Assert.Equal("2", panel.transform.Find("Level").GetComponent<UILabel>().text);
			Assert.Equal("等级奖励", panel.transform.Find("New/Name1").GetComponent<UILabel>().text);
			// While the level-up panel is open the reward Box is disabled. Confirm destroys the
			// panel, and the Box is enabled again.
			Assert.False(HxSingleMono<RewardManager>.Ins.Box.enabled);

			panel.transform.Find("Confirm").gameObject.SendMessage("OnClick");
			Engine.Run(3f);
			Assert.True(panel == null);
			Assert.Equal("2", Text("RewardManager/Win/Content/Level"));
			Assert.True(HxSingleMono<RewardManager>.Ins.Box.enabled);
		}
	}
}
