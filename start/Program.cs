// The start program: it does the engine host's part and no more. It creates the start class named
// on its command line (from its view when there is one), runs frames, answers LoadLevel with the
// scene's start class, and reads commands on standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

namespace Start
{
	public static class Program
	{
		/// <summary>
		/// Used when no argument is given; it is passed straight to Create as a class name and is
		/// not looked up in Scenes.
		/// </summary>
		const string FirstScene = "GameUI_Ctrl_Story";

		// Scene name -> the class Unity's scene would start.
		public static readonly Dictionary<string, string> Scenes = new Dictionary<string, string>
		{
			{ "Title", "GameUI_Title" },
			{ "LoadScene", "LoadSceneCtrl" },
			{ "Battle_PVE", "PVEGame" },
			{ "Battle_Elite", "PVEGame" },
			{ "Guide", "PVEGuide" },
			{ "City", "GameUI_MainManager" },
			{ "CreatRole", "CreatRoleSystem" },
			{ "Battle_PVP", "PVPGame" },
			{ "Battle_Medal", "PVPGame" },
			{ "Battle_PVB", "PVBGame" },
			{ "Battle_Tower", "TowerGame" },
			{ "Battle_Gold", "Battle_Gold" },
			{ "Battle_Catch", "PVEGame" },
		};

		public static int Main(string[] args)
		{
			string startClass = args.Length > 0 ? args[0] : FirstScene;
			// Optional seconds to run before reading commands, with a default of 0. The invariant
			// culture makes "1.5" parse under any locale.
			float seconds = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 0f;
			GameServerStandIn.GameServer server = new GameServerStandIn.GameServer();
			// Set before any start class is created, so code that reads GAME_SERVER while starting
			// already sees the URL.
			Environment.SetEnvironmentVariable("GAME_SERVER", server.Url);
			Console.WriteLine("Game server stand-in at " + server.Url);
			// Hooked before the first Create, so a level the start class loads at once is still
			// answered with its scene class.
			Engine.LevelLoaded += (name, additive) => LoadScene(name);
			// Exit code 1 when the name matches neither a view nor a MonoBehaviour type.
			if (Create(startClass) == null) return 1;
			Engine.Run(seconds);
			string line;
			// QuitRequested is checked before each read, so once it is set the loop ends without
			// waiting for another line.
			while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			{
				if (!Command(line.Trim())) break;
			}
			return 0;
		}

		/// <summary>Answers a loaded level: creates its scene's start class, when the table names one.</summary>
		public static void LoadScene(string name)
		{
			// A level missing from the table creates nothing and prints nothing.
			if (Scenes.TryGetValue(name, out string cls)) Create(cls);
		}

		/// <summary>Creates a start class: from its view when there is one, else on a bare GameObject.</summary>
		public static GameObject Create(string className)
		{
			Type type = Engine.FindType(className);
			// A Resources view of the same name wins over the type, which is used only when no
			// view exists.
			GameObject view = Resources.Load(className, typeof(GameObject)) as GameObject;
			if (view != null)
			{
				GameObject go = (GameObject)UnityEngine.Object.Instantiate(view);
				// Instantiate appends "(Clone)", so the view's name is restored to keep Find paths
				// like "Name/Child" working.
				go.name = view.name;
				return go;
			}
			// A found type that is not a MonoBehaviour cannot be added as a component, so it
			// counts as missing.
			if (type == null || !typeof(MonoBehaviour).IsAssignableFrom(type))
			{
				Console.WriteLine("No start class or view named " + className);
				return null;
			}
			GameObject bare = new GameObject(className);
			bare.AddComponent(type);
			return bare;
		}

		static bool Command(string line)
		{
			// Blank lines and # comments are skipped without an echo and keep the loop running.
			if (line.Length == 0 || line.StartsWith("#")) return true;
			string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			Console.WriteLine("> " + line);
			// Verbs that need no target end here; the others fall through to the target checks.
			// Missing arguments throw, e.g. "wait" with no seconds.
			switch (words[0])
			{
				case "quit":
					return false;
				case "wait":
					Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
					return true;
				case "show":
					Show(words.Length > 1 ? Find(words[1]) : null);
					return true;
				case "battle":
					// The arguments are the scene and fight type as enum member names, then the
					// battle id and the field id.
					Battle((SceneManager.SCENE)Enum.Parse(typeof(SceneManager.SCENE), words[1]), (FightType)Enum.Parse(typeof(FightType), words[2]), words[3], words[4]);
					return true;
				case "create":
					Create(words[1]);
					// Each action is followed by one engine step, so a following show sees its
					// effects.
					Engine.Step();
					return true;
				case "touch":
					Input.Touch();
					Engine.Step();
					return true;
				case "key":
					Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
					Engine.Step();
					return true;
			}
			// The remaining verbs act on the object at a path, and each check below refuses one
			// case where NGUI would send it no event.
			GameObject target = words.Length > 1 ? Find(words[1]) : null;
			if (target == null)
			{
				Console.WriteLine("No object at " + (words.Length > 1 ? words[1] : "(none)"));
				return true;
			}
			if (!target.activeInHierarchy)
			{
				Console.WriteLine("It is not active: NGUI sends it nothing");
				return true;
			}
			Collider collider = target.GetComponent<Collider>();
			if (collider != null && !collider.enabled)
			{
				Console.WriteLine("Its collider is off: NGUI sends it nothing");
				return true;
			}
			switch (words[0])
			{
				case "click":
					target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
					break;
				case "press":
					target.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
					// Down and up are both sent within the same frame, before the single step.
					target.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
					break;
				case "drag":
					Vector2 delta = new Vector2(float.Parse(words[2], CultureInfo.InvariantCulture), float.Parse(words[3], CultureInfo.InvariantCulture));
					target.SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver);
					break;
				// An unknown verb is reported only after its target has passed the checks, and it
				// runs no step.
				default:
					Console.WriteLine("Unknown command " + words[0]);
					return true;
			}
			Engine.Step();
			return true;
		}

		/// <summary>Enters a battle as the game's screens do: the server's enter, then the fight scene's load.</summary>
		public static void Battle(SceneManager.SCENE scene, FightType type, string battleId, string fieldId)
		{
			// Declared null first so the lambda can unsubscribe itself. After the first enter
			// answer it is gone, so later enters start no second load.
			GameBattles.GameEnterBattleCallBack entered = null;
			entered = (field, battleType) =>
			{
				GameBattles.Instance.gameEnterBattleCallBack -= entered;
				PELTERIA_SceneManager.Ins.BeginLoadFightScene(scene, type);
			};
			GameBattles.Instance.gameEnterBattleCallBack += entered;
			GameBattles.Instance.EnterBattle(battleId, fieldId);
			// The scene load begins only when the enter callback fires, which can be after this
			// step.
			Engine.Step();
		}

		/// <summary>Finds an object by its path from a scene root, as "Root/Child/Leaf".</summary>
		static GameObject Find(string path)
		{
			foreach (Transform root in Roots())
			{
				// A path equal to a root's name returns that root. Otherwise the rest after
				// "Root/" goes to Transform.Find, e.g. "UI/Panel/Button" on root "UI" looks up
				// "Panel/Button". The first matching root wins.
				if (root.name == path) return root.gameObject;
				if (path.StartsWith(root.name + "/"))
				{
					Transform t = root.Find(path.Substring(root.name.Length + 1));
					if (t != null) return t.gameObject;
				}
			}
			return null;
		}

		static List<Transform> Roots()
		{
			List<Transform> roots = new List<Transform>();
			// FindObjectsOfType leaves out inactive objects, so an inactive root is neither found
			// nor shown.
			foreach (UnityEngine.Object o in UnityEngine.Object.FindObjectsOfType(typeof(Transform)))
				if (((Transform)o).parent == null) roots.Add((Transform)o);
			return roots;
		}

		static void Show(GameObject from)
		{
			if (from != null) { Print(from.transform, 0); return; }
			foreach (Transform root in Roots()) Print(root, 0);
		}

		static void Print(Transform t, int depth)
		{
			StringBuilder sb = new StringBuilder(new string(' ', depth * 2));
			sb.Append(t.name).Append(" pos=").Append(t.localPosition.ToString("F2"));
			if (t.localRotation != Quaternion.identity) sb.Append(" rot=").Append(t.localEulerAngles.ToString("F1"));
			// An inactive object prints only its transform and [inactive], with none of its
			// components or children.
			if (!t.gameObject.activeSelf)
			{
				Console.WriteLine(sb.Append(" [inactive]"));
				return;
			}
			// Line breaks in label text are escaped so each object stays on one output line; a
			// null text prints as empty.
			foreach (UILabel l in t.GetComponents<UILabel>()) sb.Append(" label=\"").Append((l.text ?? "").Replace("\n", "\\n")).Append('"');
			foreach (UISprite s in t.GetComponents<UISprite>()) sb.Append(" sprite=").Append(s.spriteName);
			foreach (UITexture x in t.GetComponents<UITexture>()) sb.Append(" texture=").Append(x.mainTexture != null ? x.mainTexture.name : "none");
			Console.WriteLine(sb);
			foreach (Transform c in t) Print(c, depth + 1);
		}
	}
}
