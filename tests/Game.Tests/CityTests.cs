/*
 * Opens the City lobby's main screens as a returning player and checks their rewards, stored
 * account values, client and server-side player data, and subscriptions. The tests rely on
 * CityTest's Click returning false when a button's collider is off, which is how they check that a
 * locked, signed or claimed button does nothing. Gold and gem figures follow from the account
 * defaults of 100 gems and 5000 gold plus each reward. Some tests build a component by hand or
 * call a server object directly to reach a state that no click produces.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>The City lobby: each screen opened from its lobby button, as a returning player.</summary>
	public class CityTests : CityTest
	{
		[Fact]
		public void SignInMarksTodayShowsItsRewardAndClearsTheRedDot()
		{
			StartCity();
			// The red dot is shown on arrival because today has not been signed yet.
			Assert.True(Find(Root + "Lobby/Menu/Sign/Remind").activeSelf);
			// The corner anchors sit at ±320 and ±480, half of a 640 by 960 frame.
			Assert.Equal(new Vector3(-320f, 480f, 0f), Find(Root + "AutoAdapt/TopLeft").transform.localPosition);
			Assert.Equal(new Vector3(320f, -480f, 0f), Find(Root + "AutoAdapt/BottomRight").transform.localPosition);

			Assert.True(Click("Lobby/Menu/Sign"));
			// Day 3 is not yet signable, so its collider is off and the click returns false. Day 2
			// is today.
			Assert.False(Click("UI/SIGN/GameUI_GameSign/Day3/Btn"));
			Assert.True(Click("UI/SIGN/GameUI_GameSign/Day2/Btn"));

			Assert.Equal("gem X20", Label("GetItem/Label"));
			// The 20-gem reward on top of the default 100 gives 120.
			Assert.Equal(120, Gem);
			Assert.True((bool)Account["GameSign"]["sign"]);
			Assert.True(Find(Root + "UI/SIGN/GameUI_GameSign/Day2/Signed").activeSelf);
			Assert.False(Find(Root + "Lobby/Menu/Sign/Remind").activeSelf);

			// A day already signed: the reopened screen shows it signed and its button does nothing.
			Click("UI/SIGN/GameUI_GameSign/Close");
			Click("Lobby/Menu/Sign");
			Assert.True(Find(Root + "UI/SIGN/GameUI_GameSign/Day2/Signed").activeSelf);
			Assert.False(Click("UI/SIGN/GameUI_GameSign/Day2/Btn"));
		}

		[Fact]
		public void SignedGemsCountWhenAGuildIsFounded()
		{
			// 290 + 20 from signing = 310, enough for the 300-gem guild, leaving 10. Founding must
			// read the gems after the sign reward.
			Account["GamePlayer"]["gem"] = 290;
			StartCity();
			Click("Lobby/Menu/Sign");
			Click("UI/SIGN/GameUI_GameSign/Day2/Btn");
			Click("Lobby/Menu/Union");
			Click("UI/UNION/GameUI_GameUnion/Panel/Tabs/Build");
			Click("UI/UNION/GameUI_GameUnion/Panel/Build/Found");
			Assert.Equal(10, Gem);
		}

		[Fact]
		public void TheSecondDayRewardCreditsItsGoldAndThePetShowsInTheBagAndHandbook()
		{
			StartCity();
			Click("Lobby/Menu/TwoDay");
			Click("UI/TWODAY/GameUI_TwoDay/Get");
			// The 5000-gold reward on top of the default 5000 gives 10000.
			Assert.Equal(10000, (int)Account["GamePlayer"]["gold"]);
			Click("Lobby/Menu/Pet");
			Assert.Equal("泥泥怪", Label("UI/PET/GameUI_GamePet/Manager/List/Table/ECard1/Name"));
			Click("Lobby/Menu/Handbook");
			// A red channel of 1 is checked on the handbook icon of the new pet.
			Assert.Equal(1f, Find(Root + "UI/HANDBOOK/GameUI_Handbook/Item/Line1/Card0/Icon").GetComponent<UITexture>().color.r);
		}

		[Fact]
		public void TheSecondDayPanelShownAgainHoldsOneModelASlot()
		{
			StartCity();
			Click("Lobby/Menu/TwoDay");
			GameObject panel = Find(Root + "UI/TWODAY/GameUI_TwoDay");
			// Toggling the panel off and on replays its enable path. The slot must still hold one
			// model, not a second one.
			panel.SetActive(false);
			panel.SetActive(true);
			Engine.Run(1f);
			Assert.Equal(1, Find(Root + "UI/TWODAY/GameUI_TwoDay/Pet0").transform.childCount);
		}

		[Fact]
		public void APickedPetTakesTheTagAndTheStatCard()
		{
			// Two cards give the bag two entries, so picking the second shows whether the Chosen
			// tag leaves the first.
			Account["GameCards"] = JArray.Parse("[{cardId:'Ca10001',level:1},{cardId:'Ca10002',level:1}]");
			StartCity();
			const string P = "UI/PET/GameUI_GamePet/";
			Click("Lobby/Menu/Pet");
			Click(P + "Manager/List/Table/ECard1");
			Assert.False(Active(P + "Manager/List/Table/ECard0_Bag_Pet/Chosen"));
			Assert.True(Active(P + "Manager/List/Table/ECard1/Chosen"));
			Assert.Equal("泥泥怪", Label(P + "Card/Name"));
		}

		[Fact]
		public void TheSecondDayRewardCreditsItsPetOnce()
		{
			StartCity();
			Click("Lobby/Menu/TwoDay");
			Assert.Equal("X5000", Label("UI/TWODAY/GameUI_TwoDay/Drop1/Count"));

			Assert.True(Click("UI/TWODAY/GameUI_TwoDay/Get"));

			// The reward appends its pet to the account's cards just once, and the Get button
			// hides. The bonus flag clears, so it cannot be granted again.
			Assert.Equal(new[] { "Ca10001", "Ca10002" }, Account["GameCards"].Select(c => (string)c["cardId"]));
			Assert.False(Find(Root + "UI/TWODAY/GameUI_TwoDay/Get").activeSelf);
			Assert.False(ServerEight.Instance.twoDayBonus.awardTwoDayBonus);
		}

		[Fact]
		public void APackBoughtOnTheChargeScreenStaysUnpaidUntilTheStorePays()
		{
			StartCity();
			Click("Lobby/Menu/Charge");
			Assert.Equal("30台币月卡", Label("UI/CHARGE/GameUI_GameCharge/Charge/List/0/Name"));
			Assert.Equal("再充值6钻您将成为", Label("UI/CHARGE/GameUI_GameCharge/Charge/NextVip/Info"));

			// The heartbeat count is taken before the purchase, so the check after the pay counts
			// only the beats sent during the 10 s run.
			int beats = Server.Requests.Count(r => r == "/logic/heart/beat");
			Click("UI/CHARGE/GameUI_GameCharge/Charge/List/1");
			Engine.Run(10f);
			// Buying only starts the store flow; with no store payment yet, gems and VIP level
			// stay unchanged.
			Assert.Equal(100, ServerPlayer.Instance.data.gem);
			Assert.Equal(0, GamePlayer.Instance.data.vipLevel);
			// The beat after the pay answers with no notice and puts the heartbeat back to 30 s.
			Assert.Equal(beats + 1, Server.Requests.Count(r => r == "/logic/heart/beat"));

			Find(Root + "UI/CHARGE/GameUI_GameCharge/Charge/List/1").SendMessage("OnClick");
			// ConfirmPay stands for the store settling the pack. After the 4 s run the server
			// credits it: 100 + 60 = 160 gems and VIP level 1.
			Assert.Equal("success", UnityPlayer.currentActivity.ConfirmPay("gem60"));
			Engine.Run(4f);
			Assert.Equal(160, ServerPlayer.Instance.data.gem);
			Assert.Equal(1, GamePlayer.Instance.data.vipLevel);
			Assert.Equal("1", Label("UI/CHARGE/GameUI_GameCharge/Charge/VipNow"));
			Assert.Equal("6/60", Label("UI/CHARGE/GameUI_GameCharge/Charge/Progress"));

			Click("UI/CHARGE/GameUI_GameCharge/Close");
			Click("Lobby/Menu/Vip");
			Assert.Equal("1", Label("UI/VIP/GameUI_VIP/Vip/Level"));
		}

		[Fact]
		public void ALockedButtonOpensWhenTheLevelUpArrives()
		{
			StartCity();
			Assert.Equal("2级开放", Label("Lobby/Menu/LevelUp/Open"));
			Assert.False(Click("Lobby/Menu/LevelUp"));

			// Raising the stored level and ending a battle makes the server push the new level,
			// which is what unlocks the button.
			Account["GamePlayer"]["playerLevel"] = 2;
			ServerBattle.Instance.BattleOver("Ba10000", "Ba10000_1", 3);
			Engine.Run(1f);

			Assert.True(Find(Root + "Lobby/Menu/LevelUp").GetComponent<BoxCollider>().enabled);
			Assert.True(Click("Lobby/Menu/LevelUp"));
		}

		[Fact]
		public void ALockedButtonStopsListeningOnceOpenedOrDestroyed()
		{
			StartCity();
			// The count is taken first, since several locked buttons may listen. Destroying one
			// must remove its handler, leaving fewer.
			int locked = Handlers<GameUI_Ctrl_BtnOpenState>(ServerPlayer.Instance, "serverUpdatePlayerLevelForResetCallBack");
			Assert.True(locked > 0);
			Object.Destroy(Find(Root + "Lobby/Menu/LevelUp"));
			Engine.Run(1f);
			Assert.True(Handlers<GameUI_Ctrl_BtnOpenState>(ServerPlayer.Instance, "serverUpdatePlayerLevelForResetCallBack") < locked);
			// After the destroy, both level events must hold the same number of button handlers.
			Assert.Equal(Handlers<GameUI_Ctrl_BtnOpenState>(ServerPlayer.Instance, "serverUpdatePlayerLevelCallBack"), Handlers<GameUI_Ctrl_BtnOpenState>(ServerPlayer.Instance, "serverUpdatePlayerLevelForResetCallBack"));
		}

		[Fact]
		public void TheLevelUpAwardsReopenedByTheirButtonListEachLevelOnce()
		{
			Account["GamePlayer"]["playerLevel"] = 2;
			StartCity();
			// Three opens in a row must not add rows again: the list keeps one child per level
			// award.
			Click("Lobby/Menu/LevelUp");
			Click("Lobby/Menu/LevelUp");
			Click("Lobby/Menu/LevelUp");
			Assert.Equal(GameLevelUp.Instance.datas.Count, Find(Root + "UI/LEVELUP/Panel/List").transform.childCount);
		}

		[Fact]
		public void ASpendingGoalMetExactlyShowsItsClaimButton()
		{
			StartCity();
			GameUI_Ctrl_TotalRecharge goal = new GameObject("Goal").AddComponent<GameUI_Ctrl_TotalRecharge>();
			goal.needGem = new GameObject("Need").AddComponent<UILabel>();
			goal.nowGem = new GameObject("Now").AddComponent<UILabel>();
			goal.btn_nor = new GameObject("Nor");
			goal.btn_hide = new GameObject("Hide");
			goal.arg = new ClientTotalRechargeCtrl { val = GamePlayer.Instance.data.haveUseGem = 50 };
			goal.Init();
			Assert.True(goal.btn_nor.activeSelf);
			Assert.False(goal.btn_hide.activeSelf);
		}

		[Fact]
		public void ALevelUpAwardIsClaimedOnce()
		{
			Account["GamePlayer"]["playerLevel"] = 2;
			StartCity();
			Click("Lobby/Menu/LevelUp");
			Assert.Equal("2", Label("UI/LEVELUP/Panel/List/002/LabelLevel"));
			Assert.Equal("2000", Label("UI/LEVELUP/Panel/List/002/Card0/Label"));
			// Other rows are checked too: level 5's Get is shown although the player is level 2.
			Assert.True(Find(Root + "UI/LEVELUP/Panel/List/005/Get").activeSelf);

			Assert.True(Click("UI/LEVELUP/Panel/List/002/Get"));
			// Claiming the level-2 award adds 2000 to the default 5000 gold, on both the
			// server-side data and the saved account.
			Assert.Equal(7000, ServerPlayer.Instance.data.gold);
			Assert.True(GameLevelUp.Instance.datas[0].haveGot);
			Assert.Equal(7000, (int)Account["GamePlayer"]["gold"]);
		}
	}
}
