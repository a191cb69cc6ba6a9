// Stand-in for the game's server, the part of the handbook, pet, item, skill-source and lucky-cat
// screens: the player's handbook, cards, team, items (chips among them) and won fields from the
// player's state, and the lucky cat's blessing drawn from the ClientLuckyCat table.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace GameServerStandIn
{
	public partial class GameServer
	{
		readonly Random blessings = new Random(14);

		byte[] CardsItemsLuckyCat(string action, JObject account)
		{
			switch (action)
			{
				case "game/GameAlmanac":
				case "game/GameCards":
				case "game/GameTeam":
					return Ok(account[action.Substring(5)] ?? new JArray());
				case "game/GameItemData":
					return Ok(account["items"] ?? new JObject());
				case "luckyCat/bless":
					string[] ids = Table("ClientLuckyCat").Properties().Select(p => p.Name).ToArray();
					string blessId = ids[blessings.Next(ids.Length)];
					account["GameLuckyCat"] = new JObject { { "blessId", blessId } };
					return Ok(blessId);
			}
			return null;
		}
	}
}
