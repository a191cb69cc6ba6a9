// Stand-in for the game's server, the rune stone, guild and prize wheel screens' part: stone draws and
// upgrades, the guild list, search, founding and applications, the wheel's draws and point boxes,
// answered from the player's state, the guilds and wheel settings of the seed and GameDatas/.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace GameServerStandIn
{
	public partial class GameServer
	{
		byte[] StonesGuildsWheel(string action, JObject req, JObject account)
		{
			JObject player = (JObject)account["GamePlayer"];
			JObject config = Table("ClientBaseConfig");
			switch (action)
			{
				case "stone/draw":
				{
					int cost = (int)config["stoneGem"];
					if ((int)player["gem"] < cost) return Refused;
					player["gem"] = (int)player["gem"] - cost;
					JArray stones = (JArray)account["GameStone"]["stones"];
					List<string> rows = Table("ClientStoneData").Properties().Select(p => p.Name).ToList();
					JObject stone = new JObject { { "id", "st" + (stones.Count + 1) }, { "stoneId", rows[stones.Count % rows.Count] }, { "level", 1 }, { "teamIndex", -1 } };
					stones.Add(stone);
					return Ok(new { stone, gem = player["gem"], gold = player["gold"] });
				}
				case "stone/upgrade":
				{
					JToken stone = account["GameStone"]["stones"].FirstOrDefault(s => (string)s["id"] == (string)req["id"]);
					if (stone == null || (string)stone["stoneId"] == "bs107") return Refused;
					int cost = (int)stone["level"] * (int)config["stoneUpgradeGold"];
					if ((int)player["gold"] < cost) return Refused;
					player["gold"] = (int)player["gold"] - cost;
					stone["level"] = (int)stone["level"] + 1;
					return Ok(new { stone, gem = player["gem"], gold = player["gold"] });
				}
				case "guild/list":
					return Ok(new { guilds = State["guilds"], applies = Guild(account)["applies"] });
				case "guild/find":
					return Ok(new { guilds = State["guilds"].Where(g => ((string)g["name"]).Contains((string)req["name"])) });
				case "guild/create":
				{
					int cost = (int)config["guildGem"];
					string name = (string)req["name"];
					if ((int)player["gem"] < cost || string.IsNullOrEmpty(name) || State["guilds"].Any(g => (string)g["name"] == name)) return Refused;
					player["gem"] = (int)player["gem"] - cost;
					JObject guild = new JObject { { "id", "g" + (State["guilds"].Count() + 1) }, { "name", name }, { "level", 1 }, { "count", 1 } };
					((JArray)State["guilds"]).Add(guild);
					Guild(account)["my"] = guild["id"];
					return Ok(guild);
				}
				case "guild/add":
				case "guild/cancel":
				{
					JArray applies = (JArray)Guild(account)["applies"];
					JToken applied = applies.FirstOrDefault(a => (string)a == (string)req["id"]);
					if (action == "guild/add" && applied == null && State["guilds"].Any(g => (string)g["id"] == (string)req["id"])) applies.Add(req["id"]);
					if (action == "guild/cancel" && applied != null) applied.Remove();
					return Ok(applies);
				}
				case "guild/my":
				{
					string my = (string)Guild(account)["my"];
					return Ok(State["guilds"].FirstOrDefault(g => (string)g["id"] == my));
				}
				case "game/GameActivities":
				{
					JObject answer = (JObject)State["wheel"].DeepClone();
					answer.Merge(account["GameActivities"]);
					return Ok(answer);
				}
				case "activities/luckyOne":
				case "activities/luckyTen":
					return Lucky(action == "activities/luckyOne" ? 1 : 10, account);
				case "activities/luckyAward":
				{
					JObject wheel = (JObject)account["GameActivities"];
					JToken box = State["wheel"]["configBox"].FirstOrDefault(b => (string)b["id"] == (string)req["id"]);
					JArray got = (JArray)wheel["boxesGot"];
					if (box == null || (int)wheel["MyPoint"] < (int)box["point"] || got.Any(g => (string)g == (string)box["id"])) return Refused;
					got.Add(box["id"]);
					return LuckyAnswer(box["drops"].Select(d => Credit(d, account)).ToList(), account);
				}
			}
			return null;
		}

		JObject Guild(JObject account)
		{
			return (JObject)(account["GameGuild"] ?? (account["GameGuild"] = new JObject { { "applies", new JArray() }, { "my", null } }));
		}

		/// <summary>Draws on the wheel: the free draws first, then gems; each draw lands five slots on from the last and adds its points.</summary>
		byte[] Lucky(int count, JObject account)
		{
			JObject player = (JObject)account["GamePlayer"];
			JObject wheel = (JObject)account["GameActivities"];
			JToken config = State["wheel"];
			int free = Math.Min(count, (int)wheel["remainFreeTime"]);
			int cost = (count - free) * (int)config["configGemCost"];
			if ((int)player["gem"] < cost) return Refused;
			player["gem"] = (int)player["gem"] - cost;
			wheel["remainFreeTime"] = (int)wheel["remainFreeTime"] - free;
			JArray items = (JArray)config["configDrawItem"];
			List<JObject> drops = new List<JObject>();
			for (int i = 0; i < count; i++)
			{
				wheel["draws"] = (int)wheel["draws"] + 1;
				drops.Add(Credit(items[(int)wheel["draws"] * 5 % items.Count], account));
				wheel["MyPoint"] = (int)wheel["MyPoint"] + (int)config["configPointGet"];
			}
			return LuckyAnswer(drops, account);
		}

		/// <summary>Credits a wheel drop: gold and gems to the player, cards to the cards, items and card chips to the items.</summary>
		static JObject Credit(JToken drop, JObject account)
		{
			JObject player = (JObject)account["GamePlayer"];
			int type = (int)drop["dropType"];
			int count = (int)drop["count"];
			if (type == 10) player["gold"] = (int)player["gold"] + count;
			if (type == 9) player["gem"] = (int)player["gem"] + count;
			if (type == 1) GrantCard(account, (string)drop["dropId"], count);
			if (type == 3 || type == 13)
			{
				JObject items = (JObject)(account["items"] ?? (account["items"] = new JObject()));
				items[(string)drop["dropId"]] = ((int?)items[(string)drop["dropId"]] ?? 0) + count;
			}
			return new JObject { { "type", type }, { "id", drop["dropId"] }, { "count", count } };
		}

		static byte[] LuckyAnswer(List<JObject> drops, JObject account)
		{
			JObject player = (JObject)account["GamePlayer"];
			JObject wheel = (JObject)account["GameActivities"];
			return Ok(new { drops, myPoint = wheel["MyPoint"], remainFreeTime = wheel["remainFreeTime"], gem = player["gem"], gold = player["gold"], boxesGot = wheel["boxesGot"] });
		}
	}
}
