// Stand-in for the game's server, the lobby screens' part: the daily sign-in, the second-day reward
// and the level-up prizes, answered from the player's state and the drop table in GameDatas/.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace GameServerStandIn
{
	public partial class GameServer
	{
		static readonly byte[] Refused = System.Text.Encoding.UTF8.GetBytes("{\"error\":1,\"msg\":\"refused\",\"value\":null}");

		byte[] LobbyRewards(string action, JObject req, JObject account)
		{
			JObject player = (JObject)account["GamePlayer"];
			switch (action)
			{
				case "sign/in":
					JObject sign = (JObject)account["GameSign"];
					if ((bool)sign["sign"]) return Refused;
					sign["sign"] = true;
					JToken item = sign["items"][(int)sign["day"] - 1];
					item["haveGot"] = true;
					JArray drops = (JArray)Table("ClientDropData")[(string)item["dropId"]];
					foreach (JToken drop in drops)
						if ((string)drop["id"] == "gold" || (string)drop["id"] == "gem") player[(string)drop["id"]] = (int)player[(string)drop["id"]] + (int)drop["count"];
					return Ok(drops);
				case "eight/twoDayAward":
					JObject bonus = (JObject)account["GameEight"]["twoDayBonus"];
					if (!(bool)bonus["awardTwoDayBonus"]) return Refused;
					GrantCard(account, (string)req["petId"], 1);
					string twoDayDrop = (string)Table("ClientCardData")[(string)req["petId"]]["secondDayDrop"];
					foreach (JToken drop in (JArray)Table("ClientDropData")[twoDayDrop])
						if ((string)drop["id"] == "gold" || (string)drop["id"] == "gem") player[(string)drop["id"]] = (int)player[(string)drop["id"]] + (int)drop["count"];
					bonus["awardTwoDayBonus"] = false;
					return Ok(bonus);
				case "levelUp/prices":
					JToken row = account["GameLevelUp"].FirstOrDefault(r => (int)r["level"] == (int)req["level"]);
					if (row == null || (bool)row["haveGot"] || (int)row["level"] > (int)player["playerLevel"]) return Refused;
					row["haveGot"] = true;
					foreach (JToken prize in row["items"])
					{
						string key = (int)prize["type"] == 5 ? "gold" : (int)prize["type"] == 6 ? "gem" : null;
						if (key != null) player[key] = (int)player[key] + (int)prize["count"];
					}
					return Ok(player);
			}
			return null;
		}
	}
}
