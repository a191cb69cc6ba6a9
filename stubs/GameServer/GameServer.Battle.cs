// Stand-in for the game's server: a battle's enter and end. The enter answers the teams of the fight
// from the player's team (or the row's own team, as the tutorial's) and the battle row's waves, each
// fighter with its card row's skills, a boss with the HP the player's boss has left; the end records
// the stars and, on a win, credits the row's gold, exp, drops and a gold battle's crystal, raises the
// level when the exp passes the level table, and advances the quest the battle belongs to; a quest
// whose row names the next quest is then replaced by it; every end takes the row's stamina cost.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace GameServerStandIn
{
	public partial class GameServer
	{
		const int GoldBattle = 2, BossBattle = 6;

		static JObject Table(string name)
		{
			return JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "GameDatas", name + ".json")));
		}

		object Battle(string action, JObject req, JObject account)
		{
			JObject player = (JObject)account["GamePlayer"];
			if (action == "battle/enter")
			{
				account["battle"] = req;
				JObject row = (JObject)Table("ClientBattleData")[(string)req["battleId"]];
				JArray team = new JArray();
				JObject monsters = Table("ClientMonsterData");
				if (row["team"] != null)
					foreach (JToken id in row["team"])
						team.Add(Fighter((string)monsters[(string)id]["cardId"], (int)monsters[(string)id]["level"]));
				else foreach (JToken cardId in (JArray)account["GameTeam"] ?? new JArray())
				{
					JToken card = ((JArray)account["GameCards"]).First(c => (string)c["cardId"] == (string)cardId);
					team.Add(Fighter((string)cardId, (int)card["level"]));
				}
				JArray enemies = new JArray();
				foreach (JToken wave in (JArray)row["waves"] ?? new JArray())
				{
					JArray fighters = new JArray();
					foreach (JToken id in wave)
						fighters.Add(id.Type == JTokenType.Null ? null : Fighter((string)monsters[(string)id]["cardId"], (int)monsters[(string)id]["level"]));
					enemies.Add(new JObject { { "fighters", Slots(fighters) } });
				}
				if ((int?)row["type"] == BossBattle)
					foreach (JToken f in enemies.SelectMany(w => w["fighters"]).Where(f => f.Type != JTokenType.Null))
					{
						f["curHp"] = account["GameInfect"]["hp"];
						f["monstType"] = row["monstType"];
					}
				return new JObject { { "battleId", req["battleId"] }, { "fieldId", req["fieldId"] }, { "battleType", (int?)row["type"] ?? 0 }, { "player", new JObject { { "fighters", Slots(team) } } }, { "enemies", enemies } };
			}
			JObject entered = (JObject)account["battle"];
			string battleId = (string)req["battleId"];
			string fieldId = (string)req["fieldId"] ?? (string)entered["fieldId"];
			int star = (int)req["star"];
			JObject stars = (JObject)(account["stars"] ?? (account["stars"] = new JObject()));
			bool isNew = star > 0 && stars[fieldId] == null;
			JObject battle = (JObject)Table("ClientBattleData")[battleId];
			int tili = (int?)battle["tili"] ?? 0;
			player["sp"] = (int)player["sp"] - tili;
			JObject over = new JObject { { "fieldId", fieldId }, { "star", star }, { "isNew", isNew }, { "addGold", 0 }, { "addExp", 0 }, { "addLevel", 0 }, { "tili", tili }, { "drops", new JArray() } };
			if (star > 0)
			{
				stars[fieldId] = Math.Max((int?)stars[fieldId] ?? 0, star);
				int gold = (int?)battle["gold"] ?? 0, exp = (int?)battle["exp"] ?? 0;
				foreach (JToken drop in (JArray)battle["drops"] ?? new JArray())
				{
					if ((int)drop["type"] == 10) gold += (int)drop["count"];
					else if ((int)drop["type"] == 1) GrantCard(account, (string)drop["id"], (int)drop["count"]);
					else
					{
						JObject items = (JObject)(account["items"] ?? (account["items"] = new JObject()));
						items[(string)drop["id"]] = ((int?)items[(string)drop["id"]] ?? 0) + (int)drop["count"];
					}
					((JArray)over["drops"]).Add(drop.DeepClone());
				}
				player["gold"] = (int)player["gold"] + gold;
				player["exp"] = (int)player["exp"] + exp;
				JObject levels = Table("ClientLevelData");
				int level = (int)player["playerLevel"];
				while (levels[(level + 1).ToString()] != null && (int)player["exp"] >= (int)levels[(level + 1).ToString()]["levelExp"]) level++;
				over["addLevel"] = level - (int)player["playerLevel"];
				player["playerLevel"] = player["level"] = level;
				over["addGold"] = (int?)battle["gold"] ?? 0;
				over["addExp"] = exp;
				if ((int?)battle["type"] == GoldBattle)
				{
					over["addLingJing"] = battle["lingJing"];
					player["lingJing"] = ((int?)player["lingJing"] ?? 0) + (int)battle["lingJing"];
				}
				JObject quests = (JObject)account["GameQuestData"];
				string quest = (string)battle["questId"];
				if (quest != null && quests[quest] != null) quests[quest] = (int)quests[quest] + 1;
				JToken next = quest != null && quests[quest] != null ? Table("ClientQuestData")[quest]?["next"] : null;
				if (next != null)
				{
					quests.Remove(quest);
					quests[(string)next] = 0;
				}
			}
			over["player"] = player;
			return over;
		}

		/// <summary>A team fills the six board slots of its side, empty ones null.</summary>
		static JArray Slots(JArray fighters)
		{
			while (fighters.Count < 6) fighters.Add(JValue.CreateNull());
			return fighters;
		}

		/// <summary>A card's battle stats at a level, from its row: the amounts times the level, the growth, star and rates as they are.</summary>
		static JObject Fighter(string cardId, int level)
		{
			JObject card = (JObject)Table("ClientCardData")[cardId];
			JObject fighter = new JObject
			{
				{ "name", card["name"] }, { "monsterName", card["model"] }, { "icon", card["icon"] }, { "level", level }, { "quality", card["quality"] },
				{ "nature", card["nature"] }, { "FightPower", ((int)card["strength"] + (int)card["intelligence"] + (int)card["artifice"]) * level },
				{ "allSkills", Skills((JArray)card["skillId"]) },
			};
			foreach (string stat in new[] { "hp", "attack", "strength", "intelligence", "artifice", "pt", "pd", "md", "pr", "mr" })
				fighter[stat] = ((int?)card[stat] ?? 0) * level;
			foreach (string stat in new[] { "pa", "ma", "initStar", "hit", "dodge", "critical", "block", "tenacity", "wreck" })
				fighter[stat] = (int?)card[stat] ?? 0;
			fighter["curHp"] = fighter["hp"];
			return fighter;
		}

		/// <summary>The card row's skills: the skill row's name, icon and quality, with its battle use and effects.</summary>
		static JArray Skills(JArray ids)
		{
			JObject rows = Table("ClientSkillData"), uses = Table("ClientSkillEffectData");
			JArray skills = new JArray();
			foreach (JToken id in ids ?? new JArray())
			{
				JObject skill = (JObject)uses[(string)id].DeepClone();
				skill["skillid"] = id;
				skill["name"] = rows[(string)id]["name"];
				skill["icon"] = rows[(string)id]["icon"];
				skill["quality"] = rows[(string)id]["quality"];
				skills.Add(skill);
			}
			return skills;
		}
	}
}
