// Stand-in for the game's chat server (the server list's chatUrl): it answers the messages it holds
// (State "chat", oldest first; a message with no name is a system line) and finds a player by name
// among the accounts.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace GameServerStandIn
{
	public partial class GameServer
	{
		byte[] Chat(string action, JObject req)
		{
			switch (action)
			{
				case "messages":
					return Ok(State["chat"] ?? new JArray());
				case "search":
					JToken player = ((JObject)State["accounts"]).Properties().Select(a => a.Value["GamePlayer"]).FirstOrDefault(p => (string)p["playerName"] == (string)req["name"]);
					return player == null ? Refused : Ok(player);
			}
			return null;
		}
	}
}
