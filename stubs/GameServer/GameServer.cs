// Stand-in for the game's server and CDN: HTTP on 127.0.0.1 (a free port), run in-process by the start
// program and the tests. It serves the version and lock files, the server list, the config bundle
// (zipped on request from GameDatas/ beside it) and the logic requests of the client's NetBase,
// ServerHelper, Server* and Game* classes. Player state lives in memory, seeded from player.json beside
// it (or the file the setting GAME_SERVER_SEED names).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameServerStandIn
{
	public partial class GameServer : IDisposable
	{
		public readonly string Url;
		public readonly JObject State;
		public readonly List<string> Requests = new List<string>();
		/// <summary>Paths answered 404, as a request that fails (a test adds them).</summary>
		public readonly HashSet<string> Gone = new HashSet<string>();
		readonly HttpListener listener = new HttpListener();
		readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
		int orders;

		public GameServer(string seedFile = null)
		{
			seedFile = seedFile ?? Environment.GetEnvironmentVariable("GAME_SERVER_SEED") ?? Path.Combine(AppContext.BaseDirectory, "player.json");
			State = JObject.Parse(File.ReadAllText(seedFile));
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Url = "http://127.0.0.1:" + port;
			listener.Prefixes.Add(Url + "/");
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Dispose() { listener.Close(); }

		void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = listener.GetContext(); }
				catch (Exception) { return; }
				ThreadPool.QueueUserWorkItem(_ => Answer(ctx));
			}
		}

		void Answer(HttpListenerContext ctx)
		{
			string path = ctx.Request.Url.AbsolutePath;
			string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
			byte[] reply;
			try
			{
				lock (State)
				{
					Requests.Add(path);
					reply = Gone.Contains(path) ? null : Route(path, body, ctx.Request.Headers["sessionId"]);
				}
			}
			catch (Exception e) { reply = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { error = 1, msg = e.Message })); }
			if (reply == null) ctx.Response.StatusCode = 404;
			else ctx.Response.OutputStream.Write(reply, 0, reply.Length);
			ctx.Response.Close();
		}

		static byte[] Ok(object value)
		{
			string v = value is string s ? s : JsonConvert.SerializeObject(value);
			return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { error = 0, msg = "", value = v }));
		}

		byte[] Route(string path, string body, string session)
		{
			JObject req = (body.Length > 0 ? JToken.Parse(body) as JObject : null) ?? new JObject();
			switch (path)
			{
				case "/webservice/gameVersionConfig.txt":
					JObject versions = (JObject)State["version"].DeepClone();
					foreach (JProperty p in versions.Properties()) p.Value["downUrl"] = Url + p.Value["downUrl"];
					return Encoding.UTF8.GetBytes(versions.ToString());
				case "/webservice/gameLock.txt":
					return Encoding.UTF8.GetBytes((string)State["lock"]);
				case "/webservice/serverList":
					JArray servers = (JArray)State["servers"].DeepClone();
					foreach (JToken s in servers) { s["logicUrl"] = Url + "/logic"; s["chatUrl"] = Url + "/chat"; }
					return Ok(servers);
				case "/webservice/session":
					string id = Guid.NewGuid().ToString("N");
					sessions[id] = (string)req["deviceId"];
					return Ok(id);
				case "/webservice/configInfo":
					string md5 = Md5(Bundle()) + ".assetbundle";
					return Ok(new Dictionary<string, string> { { "cdnServer", Url + "/cdn" }, { "GameDatas_AND", md5 }, { "GameDatas", md5 }, { "GameDatas_IOS", md5 } });
				case "/cdn/GameDatas_AND.assetbundle":
				case "/cdn/GameDatas.assetbundle":
				case "/cdn/GameDatas_IOS.assetbundle":
					return Bundle();
				case "/cardfrontendpayserver/kn/finishknadorder":
					return Encoding.UTF8.GetBytes(Paid((string)req["order"], (string)req["product"]));
			}
			if (path.StartsWith("/cdn/")) return Asset(path.Substring(5));
			if (path.StartsWith("/chat/")) return Chat(path.Substring(6), req);
			if (!path.StartsWith("/logic/")) return null;
			return Logic(path.Substring(7), req, sessions[session]);
		}

		JObject Account(string name)
		{
			JObject accounts = (JObject)State["accounts"];
			if (accounts[name] == null)
			{
				accounts[name] = State["newAccount"].DeepClone();
				accounts[name]["GamePlayer"]["playerId"] = (10000 + accounts.Count).ToString();
			}
			return (JObject)accounts[name];
		}

		byte[] Logic(string action, JObject req, string accountName)
		{
			if (action == "sdk/login")
			{
				string user = (string)req["userId"];
				bool known = State["accounts"][user] != null;
				foreach (string key in new List<string>(sessions.Keys))
					if (sessions[key] == accountName) sessions[key] = user;
				Account(user);
				return Ok(known ? "Login" : "Register");
			}
			JObject account = Account(accountName);
			JObject player = (JObject)account["GamePlayer"];
			if (Modes(action, req, account) is byte[] mode) return mode;
			switch (action)
			{
				case "login/player":
					return Ok(player);
				case "login/setName":
					player["playerName"] = req["name"];
					player["avatar"] = req["roleId"];
					return Ok(player);
				case "battle/enter":
				case "battle/over":
					return Ok(Battle(action, req, account));
				case "heart/beat":
					JArray pays = (JArray)(account["pays"] ?? new JArray());
					account["pays"] = new JArray();
					return Ok(pays);
				case "heart/notify":
					return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { error = 0, msg = Uri.EscapeDataString((string)State["notice"]) }));
			}
			if (LobbyRewards(action, req, account) is byte[] lobbyRewards) return lobbyRewards;
			if (StonesGuildsWheel(action, req, account) is byte[] stonesGuildsWheel) return stonesGuildsWheel;
			if (CardsItemsLuckyCat(action, account) is byte[] cardsItemsLuckyCat) return cardsItemsLuckyCat;
			if (action.StartsWith("game/")) return Ok(account[action.Substring(5)] ?? new JObject());
			return null;
		}

		/// <summary>A granted card: count copies to the player's cards, and its id to the handbook when it is not there.</summary>
		static void GrantCard(JObject account, string cardId, int count)
		{
			for (int i = 0; i < count; i++) ((JArray)account["GameCards"]).Add(new JObject { { "cardId", cardId }, { "level", 1 } });
			JArray almanac = (JArray)(account["GameAlmanac"] ?? (account["GameAlmanac"] = new JArray()));
			if (!almanac.Any(id => (string)id == cardId)) almanac.Add(cardId);
		}

		string Paid(string order, string product)
		{
			JObject account = Account(order.Split('|')[0]);
			JObject player = (JObject)account["GamePlayer"];
			JToken item = State["products"][product];
			int type = (int)item["type"];
			player["gem"] = (int)player["gem"] + (int)item["gem"];
			player["vipCharge"] = (int)player["vipCharge"] + (int)item["money"];
			int level = 0;
			foreach (JToken need in State["vipCharges"])
				if ((int)player["vipCharge"] >= (int)need) level++;
			player["vipLevel"] = level;
			if (type > 0)
			{
				JObject payCard = (JObject)account["GameMall"];
				JToken card = payCard["payCardList"].FirstOrDefault(c => (int)c["type"] == type);
				if (card == null) ((JArray)payCard["payCardList"]).Add(JObject.FromObject(new { type, heaptime = 0 }));
				card = payCard["payCardList"].First(c => (int)c["type"] == type);
				card["heaptime"] = (int)card["heaptime"] + (type == 1 ? 7 : 30);
				if ((int)payCard["usingType"] == 0) payCard["usingType"] = type;
			}
			JArray pays = (JArray)(account["pays"] ?? (account["pays"] = new JArray()));
			pays.Add(JObject.FromObject(new { orderId = "order" + (++orders), vipCharge = (int)player["vipCharge"], gem = (int)player["gem"], vipLevel = level, type }));
			return "success";
		}

		byte[] Bundle()
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "GameDatas");
			return Zip(Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal), File.ReadAllBytes);
		}
	}
}
