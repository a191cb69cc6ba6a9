using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace Game.Tests
{
	/// <summary>A test of the City: a returning player logs in to the lobby, and its paths start at
	/// the City's root.</summary>
	public abstract class CityTest : GameTest
	{
		protected const string Root = "GameUI_MainManager/";

		protected int Gem { get { return (int)Account["GamePlayer"]["gem"]; } }

		/// <summary>A returning player (past the first quest) logs in to the City.</summary>
		protected void StartCity()
		{
			Account["GameQuestData"] = new JObject { { "Rw10020", 0 } };
			Start(15f);
		}

		/// <summary>A click as NGUI gives it: nothing when the object's collider is off.</summary>
		protected static bool ClickObject(GameObject go)
		{
			Collider collider = go.GetComponent<Collider>();
			if (collider != null && !collider.enabled) return false;
			go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			Engine.Run(1f);
			return true;
		}

		protected static bool Click(string path) { return ClickObject(Find(Root + path)); }

		protected static string Label(string path) { return Text(Root + path); }

		protected static bool Active(string path) { return Find(Root + path).activeInHierarchy; }

		/// <summary>The handlers of an owner's event whose target is a T.</summary>
		protected static int Handlers<T>(object owner, string evt)
		{
			System.Delegate d = (System.Delegate)owner.GetType().GetField(evt, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(owner);
			return d == null ? 0 : d.GetInvocationList().Count(h => h.Target is T);
		}
	}
}
