// Stand-in for the game's server: the other battle modes. The boss fight's hit takes the HP off the
// player's boss, credits prestige by the battle row's rate and ranks the player among all accounts;
// a won capture adds the field's pet to the player's cards; the medal grab lists the row's
// opponents holding a chip, fights one of them for the grab row's stamina cost and on a win gives
// the chip, exp and coin (a chip the medal lacks is refused).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace GameServerStandIn
{
	public partial class GameServer
	{
		const int MedalBattle = 5;

		byte[] Modes(string action, JObject req, JObject account)
		{
			JObject player = (JObject)account["GamePlayer"];
			JObject infect = (JObject)account["GameInfect"];
			switch (action)
			{
				case "game/GameBattles":
					return Ok(account["stars"] ?? new JObject());
				case "infect/over":
					JObject infectRow = (JObject)Table("ClientInfectData")[(string)account["battle"]["battleId"]];
					int score = (int)req["score"];
					infect["hp"] = Math.Max(0, (int)infect["hp"] - score);
					int gain = score / (int)infectRow["hpPerPrestige"];
					infect["prestige"] = ((int?)infect["prestige"] ?? 0) + gain;
					int rank = 1 + ((JObject)State["accounts"]).Properties().Count(a => ((int?)a.Value["GameInfect"]?["prestige"] ?? 0) > (int)infect["prestige"]);
					return Ok(new JObject { { "rankPrestige", rank }, { "gainPrestige", gain }, { "leftHp", infect["hp"] } });
				case "infect/sendFriend":
					JArray told = (JArray)(infect["told"] ?? (infect["told"] = new JArray()));
					told.Add(req["messageId"]);
					return Ok((string)req["messageId"]);
				case "capture/over":
					string cardId = (string)Table("ClientPetCaptrue")[(string)req["fieldId"]]["cardId"];
					if ((bool)req["win"]) GrantCard(account, cardId, 1);
					return Ok(new JObject { { "result", (bool)req["win"] ? "1" : "0" }, { "petId", cardId } });
				case "medal/list":
					return Ok(Medal((string)req["chipId"])["robots"]);
				case "medal/grab":
					JToken robot = Medal((string)req["chipId"])["robots"].First(r => (string)r["roleId"] == (string)req["roleId"]);
					JArray team = new JArray(robot["cardIds"].Select(c => Fighter((string)c, (int)robot["level"])));
					JProperty grabRow = Table("ClientBattleData").Properties().First(p => (int?)p.Value["type"] == MedalBattle);
					JObject fight = (JObject)Battle("battle/enter", new JObject { { "battleId", grabRow.Name }, { "fieldId", req["chipId"] } }, account);
					fight["enemies"] = new JArray(new JObject { { "fighters", Slots(team) } });
					player["sp"] = (int)player["sp"] - ((int?)grabRow.Value["tili"] ?? 0);
					return Ok(fight);
				case "medal/over":
					string chipId = (string)account["battle"]["fieldId"];
					JObject medal = Medal(chipId);
					bool win = (bool)req["win"];
					JObject result = new JObject { { "star", win ? 1 : 0 }, { "addExp", 0 }, { "addGold", 0 }, { "drops", new JArray() } };
					if (win)
					{
						JToken held = ((JArray)account["GameMedal"]).First(m => (string)m["id"] == chipId.Split('_')[0]);
						int chipIndex = int.Parse(chipId.Split('_')[1]) - 1;
						if (chipIndex < 0 || chipIndex >= ((JArray)held["chips"]).Count) return Refused;
						held["chips"][chipIndex] = (int)held["chips"][chipIndex] + 1;
						result["addExp"] = medal["grabExp"];
						result["addGold"] = medal["grabGold"];
						player["exp"] = (int)player["exp"] + (int)medal["grabExp"];
						player["gold"] = (int)player["gold"] + (int)medal["grabGold"];
						((JArray)result["drops"]).Add(new JObject { { "type", 5 }, { "id", chipId }, { "count", 1 } });
					}
					result["player"] = player;
					return Ok(result);
			}
			return null;
		}

		static JObject Medal(string chipId)
		{
			return (JObject)Table("ClientMedalData")[chipId.Split('_')[0]];
		}
	}
}
