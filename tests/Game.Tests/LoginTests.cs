/*
 * Runs the game's start against the test server for four account shapes. A new player reaches the
 * tutorial battle. A player past quest Rw10020 goes to the City. An account removed from the
 * server goes to character creation. A failing config download keeps the player on Title and shows
 * an error. Each test sets Account or Server.Gone before Start, then reads Levels, the server's
 * request log and the game's singletons.
 */
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class LoginTests : GameTest
	{
		[Fact]
		public void ANewPlayerLoadsEveryTableAndModuleAndEntersTheTutorialBattle()
		{
			// The table counter is read before Start, so the assertion counts only the 49 steps
			// this start adds.
			int tables = InitData.loadBarIndex;
			Start(15f);

			Assert.Equal(new[] { "Title", "LoadScene", "Guide" }, Levels);
			Assert.Equal(49, InitData.loadBarIndex - tables);
			Assert.Equal("CJ1001", ClientBattleData.Instance.GetClientBattleCtrl("Ba10000").imageId);
			Assert.Equal(27, Server.Requests.Count(r => r.StartsWith("/logic/game/")));
			Assert.Equal(UserState.Login, SDKManager.ins.userState);
			Assert.Equal("测试玩家", GamePlayer.Instance.data.playerName);
			Assert.Equal("Ba10000_1", (string)Account["battle"]["fieldId"]);
			Assert.Equal("Guide", SceneManager.Ins.NowScene);
			Assert.Equal(FightType.None, Stage.Ins.type);
			Assert.True(GameHeart.ins.beginHeart);
			Assert.True(GameCardLocalNotification.Ins.isLogIn);
		}

		[Fact]
		public void APlayerPastTheFirstQuestGoesToTheCity()
		{
			Account["GameQuestData"] = new JObject { { "Rw10020", 0 } };
			Start(15f);

			Assert.Equal(new[] { "Title", "City" }, Levels);
			Assert.DoesNotContain("/logic/battle/enter", Server.Requests);
		}

		[Fact]
		public void AnAccountWithoutAPlayerNameGoesToCharacterCreation()
		{
			((JObject)Server.State["accounts"]).Remove("test-account");
			Start(15f);

			Assert.Equal(new[] { "Title", "CreatRole" }, Levels);
			Assert.Equal(UserState.Register, SDKManager.ins.userState);
			Assert.DoesNotContain(Server.Requests, r => r.StartsWith("/logic/game/"));
		}

		[Fact]
		public void AFailedConfigDownloadSaysSoKeepsTheSavedChecksumAndTheNextStartLoadsIt()
		{
			const string Config = "/cdn/GameDatas_AND.assetbundle";
			// Listing the config's path in Server.Gone makes its download fail. The start then
			// stops at Title behind the confirm dialog.
			Server.Gone.Add(Config);
			Start(15f);
			string key = InitData.Instance.configMd5Key;
			Assert.Equal(new[] { "Title" }, Levels);
			Assert.Equal("网络连接失败", Text("GameUI_Con_Other_Confirm/GameUI_Confirm/Info"));
			Assert.False(PlayerPrefs.HasKey(key));

			// A config newer than the saved one fails to download too.
			PlayerPrefs.SetString(key, "old");
			// The reset starts the game again, but as the next assertions show, the saved checksum
			// is kept across it.
			Engine.Reset();
			Start(15f);
			Assert.Equal(new[] { "Title", "Title" }, Levels);
			Assert.Equal("old", PlayerPrefs.GetString(key));

			Server.Gone.Clear();
			Engine.Reset();
			Start(15f);
			Assert.Equal("Guide", Levels.Last());

			// The saved config, its cached copy gone, fails to download.
			Directory.Delete(Path.Combine(Application.persistentDataPath, "WWWCache"), true);
			Server.Gone.Add(Config);
			Engine.Reset();
			Start(15f);
			Assert.Equal("Title", Levels.Last());
			Assert.Equal("网络连接失败", Text("GameUI_Con_Other_Confirm/GameUI_Confirm/Info"));
		}
	}
}
