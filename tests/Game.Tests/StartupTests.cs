/*
 * Starts the game with altered version, lock and availability settings in the test server state
 * and checks where start-up ends. It can end on the Title screen, on a required or optional update
 * panel, or on a confirm dialog after a failed device id or version request.
 */
using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class StartupTests : GameTest
	{
		[Fact]
		public void StartUpReachesTheTitleWithADeviceIdAndTheServerList()
		{
			Start(6f);

			Assert.Equal("Title", Levels[0]);
			// Once start-up has the device id, it is 32 characters long.
			Assert.Equal(32, InitData.Instance.deviceId.Length);
			Assert.Equal(2, NetBase.serverList.Count);
			Assert.Equal(2, NetBase.GetServerIndex());
			Assert.Equal(Server.Url + "/logic", NetBase.LogicUrl);
			Assert.False(Find("GameUI_Ctrl_Story/UpdateGame/Panel").activeSelf);
		}

		[Fact]
		public void ARequiredUpdateShowsOnlyTheUpdateButtonAndStopsThere()
		{
			// Both versions at 2.0.3 make the update compulsory, so only the Center button shows
			// and no level loads.
			Server.State["version"]["FBANDROID2"]["lowVersion"] = "2.0.3";
			Server.State["version"]["FBANDROID2"]["newVersion"] = "2.0.3";
			Start(6f);

			Assert.True(Find("GameUI_Ctrl_Story/UpdateGame/Panel").activeSelf);
			Assert.True(Find("GameUI_Ctrl_Story/UpdateGame/Panel/Center").activeSelf);
			Assert.False(Find("GameUI_Ctrl_Story/UpdateGame/Panel/Confirm").activeSelf);
			Assert.False(Find("GameUI_Ctrl_Story/UpdateGame/Panel/Cancel").activeSelf);
			Assert.Equal("发现新版本，请更新", Find("GameUI_Ctrl_Story/UpdateGame/Panel/Tips").GetComponent<UILabel>().text);

			Find("GameUI_Ctrl_Story/UpdateGame/Panel/Center").SendMessage("OnClick");
			Engine.Run(3f);
			Assert.False(Find("GameUI_Ctrl_Story/UpdateGame").activeSelf);
			Assert.Empty(Levels);
		}

		[Fact]
		public void AnOptionalUpdateCanBeDeclinedAndStartUpGoesOn()
		{
			// Raising only newVersion offers an optional update with Confirm and Cancel.
			Server.State["version"]["FBANDROID2"]["newVersion"] = "2.1.0";
			Start(6f);

			Assert.False(Find("GameUI_Ctrl_Story/UpdateGame/Panel/Center").activeSelf);
			Assert.True(Find("GameUI_Ctrl_Story/UpdateGame/Panel/Confirm").activeSelf);
			Assert.Empty(Levels);

			Find("GameUI_Ctrl_Story/UpdateGame/Panel/Cancel").SendMessage("OnClick");
			Engine.Run(1f);
			Assert.Equal("Title", Levels[0]);
		}

		[Fact]
		public void AnEmptyDeviceIdStopsWithTheConfirm()
		{
			// On the WindowsPlayer platform no device id is obtained, so start-up halts before it
			// sends any request.
			Environment.SetEnvironmentVariable("UNITY_PLATFORM", "WindowsPlayer");
			Start(8f);

			Assert.Equal("设备id获取失败", Find("GameUI_Con_Other_Confirm/GameUI_Confirm/Info").GetComponent<UILabel>().text);
			Assert.True(Find("GameUI_Con_Other_Confirm/GameUI_Confirm/Center").activeSelf);
			Assert.False(Find("GameUI_Con_Other_Confirm/GameUI_Confirm/Cancel").activeSelf);
			Assert.Empty(Server.Requests);
			Assert.Empty(Levels);
		}

		[Fact]
		public void TheLockFileSetsTheLockAndTheEmergencyModelAndIconModes()
		{
			Server.State["lock"] = "1_0_0";
			Start(6f);

			Assert.True(InitData.Instance.KeyLock);
			Assert.False(InitData.Instance.ModelKeyLock);
			Assert.True(HxSingleton<HxIO>.Ins.IsEmergency);
			Assert.True(HxSingleton<HxIO>.Ins.IsSBDragon);

			Server.State["lock"] = "0_1_1";
			// Reset clears the first run, so the second start reads the new lock value afresh.
			Engine.Reset();
			Start(6f);
			Assert.False(InitData.Instance.KeyLock);
			Assert.False(HxSingleton<HxIO>.Ins.IsEmergency);
			Assert.False(HxSingleton<HxIO>.Ins.IsSBDragon);
		}

		[Fact]
		public void AFailedVersionCheckSaysSo()
		{
			// Marking the version file as gone makes its download fail.
			Server.Gone.Add("/webservice/gameVersionConfig.txt");
			Start(6f);

			Assert.Equal("网络连接失败", Text("GameUI_Con_Other_Confirm/GameUI_Confirm/Info"));
			Assert.Empty(Levels);
		}

		[Fact]
		public void AVersionPartOfTenOrMoreComparesAsANumber()
		{
			Server.State["version"]["FBANDROID2"]["lowVersion"] = "1.12.0";
			// Compared part by part as numbers, 2.0.10 ranks above 2.0.3, while as text it would
			// sort below it; so an optional update is offered.
			Server.State["version"]["FBANDROID2"]["newVersion"] = "2.0.10";
			Start(6f);

			Assert.False(Find("GameUI_Ctrl_Story/UpdateGame/Panel/Center").activeSelf);
			Assert.True(Find("GameUI_Ctrl_Story/UpdateGame/Panel/Confirm").activeSelf);
			Assert.Empty(Levels);
		}
	}
}
