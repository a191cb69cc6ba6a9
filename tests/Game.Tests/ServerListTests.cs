/*
 * Checks the Title screen's server list: one row per listed server with its id, name, state text
 * and colour, which server is chosen by default, and how clicking a row switches the server index
 * and the request header.
 */
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ServerListTests : GameTest
	{
		/// <summary>Starts the game and stops at the Title screen's first frame.</summary>
		void StartToTitle()
		{
			Create("GameUI_Ctrl_Story");
			while (!Levels.Contains("Title")) Engine.Step();
			// One more step lets the Title screen's first frame run, so the server rows exist.
			Engine.Step();
		}

		static GameUI_Ctrl_ServerCtrl Row(int i)
		{
			return Find("GameUI_Title/Login/Server/server" + i).GetComponent<GameUI_Ctrl_ServerCtrl>();
		}

		[Fact]
		public void TheTitleShowsARowPerServerAndPickingOneSetsTheServer()
		{
			StartToTitle();

			Assert.Equal(2, Find("GameUI_Title/Login/Server").GetComponentsInChildren<GameUI_Ctrl_ServerCtrl>().Length);
			Assert.Equal("1区", Row(0).serverID.text);
			Assert.Equal("测试一区", Row(0).serverName.text);
			Assert.Equal("流畅", Row(0).serverState.text);
			Assert.Equal("推荐", Row(1).serverState.text);
			Assert.Equal(Color.green, Row(1).serverName.color);
			// Server indices run from 1: the recommended second row is chosen at start, and
			// clicking row 0 selects 1.
			Assert.Equal(2, NetBase.GetServerIndex());

			Row(0).gameObject.SendMessage("OnClick");
			Assert.Equal(1, NetBase.GetServerIndex());
			Assert.Equal("1", NetBase.headers["serverId"]);
		}

		[Fact]
		public void ServersInMaintenanceOrClosedShowGrayAndTheirText()
		{
			// The statuses are set before start, so the list fetched during start-up carries them.
			Server.State["servers"][0]["status"] = (int)ServerStateType.Wait;
			Server.State["servers"][1]["status"] = (int)ServerStateType.Stop;
			StartToTitle();

			Assert.Equal("维护", Row(0).serverState.text);
			Assert.Equal("关闭", Row(1).serverState.text);
			Assert.Equal(Color.gray, Row(0).serverID.color);
			Assert.Equal(Color.gray, Row(1).serverState.color);
		}
	}
}
