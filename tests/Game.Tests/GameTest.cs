using System;
using System.Collections.Generic;
using GameServerStandIn;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace Game.Tests
{
	/// <summary>A test of the game's own start: the server stand-in runs beside it and loaded levels
	/// create their scene's start class through the start program.</summary>
	public abstract class GameTest : EngineTest, IDisposable
	{
		protected readonly GameServer Server = new GameServer();
		protected readonly List<string> Levels = new List<string>();

		/// <summary>The test account's state on the server.</summary>
		protected JObject Account { get { return (JObject)Server.State["accounts"]["test-account"]; } }

		protected GameTest()
		{
			Environment.SetEnvironmentVariable("GAME_SERVER", Server.Url);
			Engine.LevelLoaded += OnLevel;
		}

		void OnLevel(string name, bool additive)
		{
			Levels.Add(name);
			global::Start.Program.LoadScene(name);
		}

		protected static GameObject Create(string view)
		{
			return global::Start.Program.Create(view);
		}

		protected static GameObject Find(string path)
		{
			Transform t = GameObject.Find(path.Split('/')[0]).transform;
			return path.Contains("/") ? t.Find(path.Substring(path.IndexOf('/') + 1)).gameObject : t.gameObject;
		}

		protected static string Text(string path) { return Find(path).GetComponent<UILabel>().text; }

		/// <summary>Starts the game's first scene and runs the given seconds.</summary>
		protected void Start(float seconds)
		{
			Create("GameUI_Ctrl_Story");
			Engine.Run(seconds);
		}

		public new void Dispose()
		{
			Engine.LevelLoaded -= OnLevel;
			Server.Dispose();
			Environment.SetEnvironmentVariable("UNITY_PLATFORM", null);
			base.Dispose();
		}
	}
}
