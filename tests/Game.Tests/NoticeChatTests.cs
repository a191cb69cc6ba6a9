/*
 * Checks the City's notice board polling and the chat screen for a returning player. The board
 * test moves time on past each poll and counts the notify requests. In the chat list each row
 * shows either its Self half or its Other half. Clicking a row looks up the sender's account on
 * the server.
 */
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>The City's notice board and chat screen, as a returning player.</summary>
	public class NoticeChatTests : CityTest
	{
		[Fact]
		public void TheBoardShowsTheNoticeTheServerHoldsAndKeepsItWhenThereIsNone()
		{
			StartCity();
			UILabel board = GameUI_Ctrl_PlayerInfo.Ins.upBoardInfo;
			Assert.Equal("", board.text);
			// The board is empty until the first poll. After 31 s that poll has filled it with the
			// server's notice.
			Engine.Run(31f);
			Assert.Equal("欢迎来到测试服", board.text);

			// No notice: the server refuses the poll and the board keeps what it showed.
			Server.State["notice"] = null;
			Engine.Run(30f);
			Assert.Equal("欢迎来到测试服", board.text);
			// Two notify requests by 61 s: the first filled the board, and the second, with notice
			// null, changed nothing.
			Assert.Equal(2, Server.Requests.FindAll(r => r == "/logic/heart/notify").Count);
		}

		[Fact]
		public void TheChatScreenShowsOwnAndOthersLinesApartAndAClickSearchesTheSender()
		{
			StartCity();
			Click("Lobby/Menu/Chat");
			const string List = "UI/CHAT/GameUI_Chat/List/";

			Assert.Equal("服务器将于今晚维护", Label(List + "chat0/Content"));
			Assert.False(Find(Root + List + "chat1/Self").activeSelf);
			Assert.Equal("路人甲", Label(List + "chat1/Other/Name"));
			Assert.Equal("有人组队吗", Label(List + "chat1/Other/Content"));
			Assert.Equal("2_Icon", Find(Root + List + "chat1/Other/Icon").GetComponent<UITexture>().mainTexture.name);
			Assert.False(Find(Root + List + "chat2/Other").activeSelf);
			Assert.Equal("测试玩家", Label(List + "chat2/Self/Name"));

			Click(List + "chat1");
			// The first click finds no account for the sender, so the info panel stays hidden.
			// Once the account has been added, the same click fills it with name and level.
			Assert.False(GameUI_Chat.Ins.playerInfoObj.activeSelf);
			((JObject)Server.State["accounts"])["other"] = new JObject { { "GamePlayer", new JObject { { "playerName", "路人甲" }, { "playerLevel", 12 } } } };
			Click(List + "chat1");
			Assert.Equal("路人甲", Label("UI/CHAT/GameUI_Chat/PlayerInfo/Name"));
			Assert.Equal("Lv.12", Label("UI/CHAT/GameUI_Chat/PlayerInfo/Level"));
		}
	}
}
