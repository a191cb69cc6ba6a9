/*
 * Drives the City's secondary screens through clicks on their lobby buttons and checks the labels,
 * the account JSON, the server-side objects and the event subscriptions that each screen leaves
 * behind. Each test starts as a returning player through StartCity, then clicks objects by path
 * under the City root. Each click also runs the engine for a second, so server replies and tweens
 * have settled before the next assertion. Handlers reads an event's invocation list by reflection,
 * which lets a test check that a closed screen stopped listening.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>The rune stone, guild, god realm, prize wheel, rebirth, contest and mail screens, each
	/// opened from its City lobby button as a returning player.</summary>
	public class CityScreensTests : CityTest
	{
		/// <summary>
		/// The drawn stone costs 30 of the default 100 gems, leaving 70. The upgrade then takes
		/// gold from 5000 to 4000 and raises the stored stone at index 1 to level 2.
		/// </summary>
		[Fact]
		public void AStoneDrawnShowsInTheBagAndAnUpgradeRaisesIt()
		{
			StartCity();
			const string S = "UI/STONE/GameUI_GameStone/Panel/Ctrl/";
			Click("Lobby/Menu/Stone");
			// The cost label is read before any draw, so it reflects the starting state.
			Assert.Equal("30", Label(S + "Gacha/Cost"));

			Click(S + "Gacha/Draw");
			Assert.Equal("智力符文", Label(S + "Gacha/Result/Name"));
			Assert.Equal(70, Gem);
			Click(S + "Gacha/Result");
			Assert.Equal("智力", Label("UI/STONEDETAIL/GameUI_Detail_Stone/Stone/ProName"));

			// The detail's upgrade opens the upgrade panel on the stone; its close reopens the screen on the bag.
			Click("UI/STONEDETAIL/GameUI_Detail_Stone/Upgrade");
			const string U = "UI/UPGRADESTONE/GameUI_UpgradeStone/Panel/Ctrl/";
			// The stone screen's panel is hidden while the upgrade panel is on top. Closing the
			// upgrade panel must bring the panel back, as checked after the close.
			Assert.False(Active("UI/STONE/GameUI_GameStone/Panel"));
			Click(U + "Upgrade");
			Assert.Equal("2", Label(U + "Stone/Level"));
			Assert.Equal(4000, (int)Account["GamePlayer"]["gold"]);
			Assert.Equal(2, (int)Account["GameStone"]["stones"][1]["level"]);

			Click(U + "Close");
			Assert.True(Active(S + "Gacha"));
			// Tab1 switches from the gacha view to the bag, where the upgraded stone must show its
			// new level and stat text.
			Click(S + "Tab1");
			Assert.Equal("智力符文", Label(S + "Bag/item1/Name"));
			Assert.Equal("LV.2", Label(S + "Bag/item1/Level"));
			Assert.Equal("智力+18", Label(S + "Bag/item1/Skill"));
			Assert.Equal("力量符文", Label(S + "Bag/item2/Name"));
		}

		/// <summary>
		/// While the upgrade panel is open, exactly one of its handlers sits on GameStone's OK
		/// event. After the close there are none, so later upgrades cannot reach a destroyed panel.
		/// </summary>
		[Fact]
		public void AClosedUpgradePanelNoLongerListensToUpgrades()
		{
			StartCity();
			const string S = "UI/STONE/GameUI_GameStone/Panel/Ctrl/";
			Click("Lobby/Menu/Stone");
			Click(S + "Tab1");
			Click(S + "Bag/item1/Upgrade");
			Assert.Equal(1, Handlers<GameUI_UpgradeStone>(GameStone.Instance, "gameUpgradeStoneOKCallBack"));
			Click("UI/UPGRADESTONE/GameUI_UpgradeStone/Panel/Ctrl/Close");
			Assert.Equal(0, Handlers<GameUI_UpgradeStone>(GameStone.Instance, "gameUpgradeStoneOKCallBack"));
		}

		[Fact]
		public void AChosenStoneClickedAgainKeepsItsTag()
		{
			StartCity();
			const string S = "UI/STONE/GameUI_GameStone/Panel/Ctrl/";
			Click("Lobby/Menu/Stone");
			// The screen is reopened in BagChooseStone mode, whose bag items carry a Choose button
			// and tag. The engine run lets the panel lay out its items before the clicks.
			GameUI_GameStone.instance.OpenGameStonePanel(StoneFromType.BagChooseStone, null, null);
			Engine.Run(1f);
			Click(S + "Bag/item1/Choose");
			Assert.True(Active(S + "Bag/item1/ChooseTag"));
			// A second click on the same stone must not toggle the choice off. Both the tag and
			// the manager's chosen stone stay marked.
			Click(S + "Bag/item1/Choose");
			Assert.True(Active(S + "Bag/item1/ChooseTag"));
			Assert.True(GameUI_Ctrl_StoneManager.instance.choosenStone.isChoose);
		}

		[Fact]
		public void AGuildScreenClosedBeforeItsListArrivesNoLongerListens()
		{
			StartCity();
			// OnClick is sent without running the engine, so the guild list reply has not been
			// handled yet and the screen is still waiting on it.
			Find(Root + "Lobby/Menu/Union").SendMessage("OnClick");
			Assert.Equal(1, Handlers<GameUI_GameUnion>(ServerGuild.Instance, "getGuildListOKCallBack"));
			// Closing before the reply arrives must drop the screen's handler at once. The later
			// engine run then delivers the reply to no one, and the screen instance ends up null.
			GameUI_GameUnion.Ins.ClickClose();
			Assert.Equal(0, Handlers<GameUI_GameUnion>(ServerGuild.Instance, "getGuildListOKCallBack"));
			Engine.Run(1f);
			Assert.True(GameUI_GameUnion.Ins == null);
		}

		[Fact]
		public void TheContestMenuClosedBeforeItsIconsShowKeepsThemHidden()
		{
			StartCity();
			// The second click comes 0.3 s after the first, while the contest menu is still
			// opening. The 2 s run then lets any pending icon reveal finish; the rank icon must
			// stay hidden.
			Find(Root + "Lobby/Menu/ZhengBa").SendMessage("OnClick");
			Engine.Run(0.3f);
			Find(Root + "Lobby/Menu/ZhengBa").SendMessage("OnClick");
			Engine.Run(2f);
			Assert.False(Find(Root + "UI/ZHENGBA/Kuang/Rank").activeSelf);
			// A fresh click after the cancelled open still shows the icons normally.
			Click("Lobby/Menu/ZhengBa");
			Assert.True(Active("UI/ZHENGBA/Kuang/Rank"));
		}

		[Fact]
		public void TheGuildListShowsTheServersGuildsAndFoundingOneTakesItsGems()
		{
			// 500 gems cover the 300 founding cost, leaving 200 on both the account and the client
			// player data.
			Account["GamePlayer"]["gem"] = 500;
			StartCity();
			const string G = "UI/UNION/GameUI_GameUnion/Panel/";
			Click("Lobby/Menu/Union");
			Assert.Equal("龙之谷", Label(G + "List/g1/Name"));
			Assert.Equal("星辰阁", Label(G + "List/g2/Name"));
			// The network overlay is off once the server's list has been shown, so the screen is
			// not left blocked.
			Assert.False(Active("Neting/Overlay"));

			Click(G + "List/g2/Apply");
			Assert.True(Active(G + "List/g2/Cancel"));
			// Applying switches the row's button to Cancel and records the guild id in the
			// account's applies list.
			Assert.Equal("g2", (string)Account["GameGuild"]["applies"][0]);

			Click(G + "Tabs/Find");
			// The search text is written straight into the label, as typed input would be. Only
			// guilds whose names match it may appear in the Find list.
			Find(Root + G + "Find/Name").GetComponent<UILabel>().text = "龙";
			Click(G + "Find/Search");
			Assert.Equal("龙之谷", Label(G + "Find/List/g1/Name"));
			Assert.Null(Find(Root + G + "Find/List").transform.Find("g2"));

			Click(G + "Tabs/Build");
			Assert.Equal("300", Label(G + "Build/Cost"));
			Click(G + "Build/Found");
			Assert.Equal(200, Gem);
			Assert.Equal(200, ServerPlayer.Instance.data.gem);
			Assert.Equal("新公会", ServerGuild.Instance.myGuild.name);
			// Founding replaces the guild list screen with the my-guild screen: the new one exists
			// and the old one is gone from UI/UNION.
			Assert.NotNull(Find(Root + "UI/MYUNION/GameUI_MyUnion"));
			Assert.Null(Find(Root + "UI/UNION").transform.Find("GameUI_GameUnion"));
		}

		/// <summary>
		/// The default 100 gems are below the 300 cost, so the cost label turns red. Founding must
		/// change nothing: no gems are taken, the server still holds two guilds and no create
		/// request is sent.
		/// </summary>
		[Fact]
		public void FoundingAGuildWithoutTheGemsAsksNothing()
		{
			StartCity();
			Click("Lobby/Menu/Union");
			Click("UI/UNION/GameUI_GameUnion/Panel/Tabs/Build");
			Assert.Equal(Color.red, Find(Root + "UI/UNION/GameUI_GameUnion/Panel/Build/Cost").GetComponent<UILabel>().color);
			Click("UI/UNION/GameUI_GameUnion/Panel/Build/Found");
			Assert.Equal(100, Gem);
			Assert.Equal(2, Server.State["guilds"].Count());
			Assert.DoesNotContain("/logic/guild/create", Server.Requests);
		}

		[Fact]
		public void TheGodRealmOpensTheMainPanelAndSwapsPanels()
		{
			StartCity();
			Click("Lobby/Menu/God");
			// The realm's main panel is placed under the Panels container, where sub-panels are
			// swapped in and out.
			Assert.Equal(Find(Root + "UI/GOD/GameUI_God/Panels").transform, GameUI_GameGodMainUI.Ins.transform.parent);

			Click("UI/GOD/GameUI_God/Menu/Merit");
			// Opening Merit hides the main panel's controls rather than destroying the main panel.
			Assert.True(GameUI_GameGodExchangMerit.Ins.uiCtrl.activeSelf);
			Assert.False(GameUI_GameGodMainUI.Ins.uiCtrl.activeSelf);

			// Back from the merit exchange: main again, the exchange closed; back from main closes the realm.
			Click("UI/GOD/GameUI_God/Menu/Close");
			Assert.True(GameUI_GameGodMainUI.Ins.uiCtrl.activeSelf);
			Assert.Null(GameUI_GameGodExchangMerit.Ins);
			Click("UI/GOD/GameUI_God/Menu/Close");
			// With only the main panel open, Close tears down the whole realm.
			Assert.Null(GameUI_God.Ins);
		}

		[Fact]
		public void AWheelDrawTakesGemsAndLandsOnTheServersResult()
		{
			// No free draws remain, so each draw is paid in gems: 100 - 50 + the 100-gem prize =
			// 150.
			Account["GameActivities"]["remainFreeTime"] = 0;
			StartCity();
			const string W = "UI/ZHUANPAN/GameUI_ZhuanPan/";
			Click("Lobby/Menu/ZhuanPan");
			Assert.Equal("X100", Label(W + "Items/5/Count"));

			Click(W + "One");
			Assert.Equal("您確定花費50鑽石抽壹次嗎？", Text("GameUI_Con_Other_Confirm/GameUI_Confirm/Info"));
			ClickObject(Find("GameUI_Con_Other_Confirm/GameUI_Confirm/Confirm"));
			// The collider blocks further clicks while the wheel spins. The 15 s run covers the
			// whole spin, after which the collider is off again.
			Assert.True(Active(W + "Collider"));
			Engine.Run(15f);

			// The selection marker must stop exactly on item 5, the slot of the server's 100-gem
			// result.
			Assert.Equal(Find(Root + W + "Items/5").transform.localPosition, Find(Root + W + "Choose").transform.localPosition);
			Assert.False(Active(W + "Collider"));
			Assert.Equal("gem X100", Label("GetItem/Label"));
			Assert.Equal(150, Gem);
			Assert.Equal("10", Label(W + "Score"));
			Assert.False(Active("Neting/Overlay"));
		}

		[Fact]
		public void AWheelDrawCancelledOrABoxNotReachedTakesNothing()
		{
			// Both the ten-draw (500 gems, no free draws) and the single draw are cancelled at
			// their confirm. No lucky request may reach the server and the gems stay at 100.
			Account["GameActivities"]["remainFreeTime"] = 0;
			StartCity();
			const string W = "UI/ZHUANPAN/GameUI_ZhuanPan/";
			Click("Lobby/Menu/ZhuanPan");
			Click(W + "Ten");
			Assert.Equal("您確定花費500鑽石抽十次嗎？\n(其中免費0次)", Text("GameUI_Con_Other_Confirm/GameUI_Confirm/Info"));
			ClickObject(Find("GameUI_Con_Other_Confirm/GameUI_Confirm/Cancel"));
			Click(W + "One");
			ClickObject(Find("GameUI_Con_Other_Confirm/GameUI_Confirm/Cancel"));
			Assert.False(Active("Neting/Overlay"));
			Assert.Equal(100, Gem);
			Assert.DoesNotContain(Server.Requests, r => r.StartsWith("/logic/activities/lucky"));

			Click(W + "Boxes/0");
			Assert.Equal("gold X2000", Label(W + "Dialog/Drops"));
			// Click returns false because the Get button's collider is off for this box.
			Assert.False(Click(W + "Dialog/Get"));
		}

		[Fact]
		public void AWheelItemIsInTheItemBagAndATakenBoxStaysTakenAfterANewLogin()
		{
			// The preset draws and points let box 0 be taken after one more draw.
			Account["GameActivities"]["draws"] = 2;
			Account["GameActivities"]["MyPoint"] = 20;
			StartCity();
			const string W = "UI/ZHUANPAN/GameUI_ZhuanPan/";
			Click("Lobby/Menu/ZhuanPan");
			Click(W + "One");
			Click(W + "Boxes/0");
			Click(W + "Dialog/Get");

			// Reset and Start act as a new login, so everything after this must come from the
			// server's saved state, not from objects still in memory.
			Engine.Reset();
			Start(15f);
			Click("Lobby/Menu/Item");
			Assert.Equal("经验药水", Label("UI/ITEM/Bag/Grid/item5/Name"));
			Click("Lobby/Menu/ZhuanPan");
			// The box taken before the new login still shows its opened sprite.
			Assert.Equal("Box_Open", Find(Root + W + "Boxes/0/Sprite").GetComponent<UISprite>().spriteName);
		}

		[Fact]
		public void TheRebirthScreenShowsItsPetAndTheContestAndMailPopUpsOpenAndClose()
		{
			StartCity();
			Click("Lobby/Menu/ZhuanShen");
			Assert.Equal("小志兽", Label("UI/ZHUANSHEN/Pet/Name"));
			Assert.Equal("LV.1", Label("UI/ZHUANSHEN/Pet/Level"));
			// Scale is compared to three decimal places, allowing for a tween that ends near 1.
			Assert.Equal(1f, Find(Root + "UI/ZHUANSHEN").transform.localScale.x, 3);
			// CloseUI with NONE is called directly; after a second the pet view must be inactive.
			Find(Root + "UI/ZHUANSHEN").GetComponent<GameUI>().CloseUI(GameUIType.NONE);
			Engine.Run(1f);
			Assert.False(Active("UI/ZHUANSHEN/Pet"));

			Click("Lobby/Menu/ZhengBa");
			Assert.True(Active("UI/ZHENGBA/Kuang/Rank"));
			// The contest frame's x scale is compared to one decimal place. A second lobby click
			// hides both the frame and its rank icon.
			Assert.Equal(425f, Find(Root + "UI/ZHENGBA/Kuang").transform.localScale.x, 1);
			Click("Lobby/Menu/ZhengBa");
			Assert.False(Active("UI/ZHENGBA/Kuang"));
			Assert.False(Find(Root + "UI/ZHENGBA/Kuang/Rank").activeSelf);

			// The mail frame's scale is zeroed beforehand, so the check proves that opening mail
			// restores it to 1.
			Find(Root + "UI/YOUJIAN/Kuang").transform.localScale = Vector3.zero;
			Click("Lobby/Menu/YouJian");
			Assert.Equal(1f, Find(Root + "UI/YOUJIAN/Kuang").transform.localScale.x, 3);
		}
	}
}
