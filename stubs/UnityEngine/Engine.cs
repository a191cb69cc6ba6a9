// Stand-in for the Unity engine's player loop: one deterministic frame loop for the process
// (fixed 0.02 s frames, no wall clock), MonoBehaviour messages found by reflection, coroutines,
// Invoke, end-of-frame Destroy and level loading reported to the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;

		internal static List<GameObject> Objects = new List<GameObject>();
		static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<InvokeEntry> invokes = new List<InvokeEntry>();
		static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static List<KeyValuePair<string, AsyncOperation>> levels = new List<KeyValuePair<string, AsyncOperation>>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static Dictionary<string, Type> types = new Dictionary<string, Type>();

		/// <summary>Raised after a level is loaded, with its name and whether it was additive; the host creates the scene's start class.</summary>
		public static event Action<string, bool> LevelLoaded;

		public static bool QuitRequested;

		/// <summary>Runs one frame.</summary>
		public static void Step()
		{
			Time.Advance();
			foreach (MonoBehaviour m in Live()) if (!m.started) { m.started = true; Call(m, "Start", null); }
			// FixedUpdate runs exactly once per frame here. Unity runs it zero or more times per
			// frame, depending on how much time has passed.
			foreach (MonoBehaviour m in Live()) if (m.started) Call(m, "FixedUpdate", null);
			foreach (MonoBehaviour m in Live()) if (m.started) Call(m, "Update", null);
			RunInvokes();
			RunCoroutines();
			foreach (MonoBehaviour m in Live()) if (m.started) Call(m, "LateUpdate", null);
			RunDestroys();
			RunLevelLoads();
			Input.EndFrame();
		}

		/// <summary>Runs frames for the given seconds of frame time.</summary>
		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < frames && !QuitRequested; i++) Step();
		}

		/// <summary>Destroys every object and clears all engine state, as a fresh process would start.</summary>
		public static void Reset()
		{
			foreach (GameObject go in Objects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
			Objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			invokes.Clear();
			destroys.Clear();
			levels.Clear();
			Resources.ClearCache();
			PlayerPrefs.Forget();
			Time.Reset();
			Random.seed = 0;
			Input.EndFrame();
			QuitRequested = false;
			Application.loadedLevelName = string.Empty;
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (MonoBehaviour m in behaviours.ToArray())
				if (!m.destroyed && m.awoken && m.enabledValue && m.gameObject.activeInHierarchy) live.Add(m);
			return live;
		}

		public static Type FindType(string name)
		{
			if (types.TryGetValue(name, out Type found)) return found;
			Assembly entry = Assembly.GetEntryAssembly();
			if (entry != null)
				foreach (AssemblyName a in entry.GetReferencedAssemblies()) Assembly.Load(a);
			// A test host's entry does not name the game's assembly: it is loaded from whichever
			// loaded assembly references it.
			foreach (Assembly loaded in AppDomain.CurrentDomain.GetAssemblies())
				foreach (AssemblyName a in loaded.GetReferencedAssemblies())
					if (a.Name == "Game") Assembly.Load(a);
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name) ?? a.GetType("UnityEngine." + name);
				if (t != null) { found = t; break; }
			}
			return types[name] = found;
		}

		static MethodInfo Find(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			if (methods.TryGetValue(key, out MethodInfo mi)) return mi;
			for (Type t = type; t != null && mi == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && (mi == null || m.GetParameters().Length > 0)) mi = m;
			return methods[key] = mi;
		}

		/// <summary>Calls a message by name; false when the behaviour has no such method.</summary>
		internal static bool Call(MonoBehaviour m, string name, object value)
		{
			MethodInfo mi = Find(m.GetType(), name);
			if (mi == null) return false;
			object result = Invoke(mi, m, value);
			if (result is IEnumerator routine && mi.ReturnType == typeof(IEnumerator)) StartCoroutine(m, routine);
			return true;
		}

		internal static object Invoke(MonoBehaviour m, string name, object value)
		{
			MethodInfo mi = Find(m.GetType(), name);
			if (mi == null) { Debug.LogError("Method '" + name + "' not found on " + m.GetType().Name); return null; }
			return Invoke(mi, m, value);
		}

		static object Invoke(MethodInfo mi, object target, object value)
		{
			ParameterInfo[] ps = mi.GetParameters();
			object[] args = ps.Length == 0 ? null : new object[] { value ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
			try { return mi.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
		}

		// Awake and OnEnable for a behaviour that joins an active object.
		internal static void Wake(Component c)
		{
			if (!(c is MonoBehaviour m) || m.awoken || m.destroyed) return;
			m.awoken = true;
			behaviours.Add(m);
			Call(m, "Awake", null);
			if (m.enabledValue && !m.destroyed && m.gameObject.activeInHierarchy) Call(m, "OnEnable", null);
		}

		internal static void Activate(GameObject go)
		{
			go.template = false;
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is MonoBehaviour m) || m.destroyed) continue;
				if (!m.awoken) Wake(m);
				else if (m.enabledValue) Call(m, "OnEnable", null);
			}
			foreach (Transform t in go.transform.children.ToArray())
				if (t.gameObject.activeSelf) Activate(t.gameObject);
		}

		internal static void Deactivate(GameObject go)
		{
			foreach (Transform t in go.transform.children.ToArray())
				if (t.gameObject.activeSelf) Deactivate(t.gameObject);
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is MonoBehaviour m) || !m.awoken || m.destroyed) continue;
				StopCoroutines(m);
				if (m.enabledValue) Call(m, "OnDisable", null);
			}
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		static void RunDestroys()
		{
			foreach (KeyValuePair<Object, float> d in destroys.ToArray())
			{
				if (d.Value > Time.time) continue;
				destroys.Remove(d);
				if (d.Key) DestroyNow(d.Key);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj is GameObject go)
			{
				foreach (Transform t in go.transform.children.ToArray()) DestroyNow(t.gameObject);
				foreach (Component c in go.components.ToArray()) DestroyComponent(c);
				go.destroyed = true;
				go.transform.SetParent(null, false);
				Objects.Remove(go);
			}
			else if (obj is Component c)
			{
				// Destroying a Transform here destroys its whole GameObject. Unity refuses to
				// destroy a Transform and logs an error instead.
				if (c is Transform) DestroyNow(c.gameObject);
				else { DestroyComponent(c); c.gameObject.components.Remove(c); }
			}
			else obj.destroyed = true;
		}

		static void DestroyComponent(Component c)
		{
			if (c.destroyed) return;
			if (c is MonoBehaviour m && m.awoken)
			{
				if (m.enabledValue && m.gameObject.activeInHierarchy) Call(m, "OnDisable", null);
				Call(m, "OnDestroy", null);
				StopCoroutines(m);
				CancelInvoke(m);
				behaviours.Remove(m);
			}
			c.destroyed = true;
		}

		// Coroutines.

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == (object)owner) co.done = true;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done || co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; coroutines.Remove(co); continue; }
				if (co.Waiting()) continue;
				Advance(co);
				if (co.done) coroutines.Remove(co);
			}
		}

		static void Advance(Coroutine co)
		{
			while (!co.done && co.stack.Count > 0)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); co.done = true; return; }
				if (!more) { co.stack.Pop(); continue; }
				object yielded = top.Current;
				if (yielded is IEnumerator nested) { co.stack.Push(nested); continue; }
				co.Wait(yielded);
				return;
			}
			co.done = true;
		}

		// Invoke.

		class InvokeEntry
		{
			public MonoBehaviour owner;
			public string name;
			public float due;
		}

		internal static void AddInvoke(MonoBehaviour owner, string name, float time)
		{
			invokes.Add(new InvokeEntry { owner = owner, name = name, due = Time.time + time });
		}

		internal static void CancelInvoke(MonoBehaviour owner)
		{
			invokes.RemoveAll(e => e.owner == (object)owner);
		}

		internal static void CancelInvoke(MonoBehaviour owner, string name)
		{
			invokes.RemoveAll(e => e.owner == (object)owner && e.name == name);
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry e in invokes.ToArray())
			{
				if (!invokes.Contains(e) || e.due > Time.time + 0.0001f) continue;
				if (e.owner.destroyed) { invokes.Remove(e); continue; }
				invokes.Remove(e);
				Invoke(e.owner, e.name, null);
			}
		}

		// Levels.

		internal static AsyncOperation LoadLevel(string name, bool additive)
		{
			AsyncOperation op = new AsyncOperation();
			levels.Add(new KeyValuePair<string, AsyncOperation>((additive ? "+" : "") + name, op));
			return op;
		}

		static void RunLevelLoads()
		{
			while (levels.Count > 0)
			{
				KeyValuePair<string, AsyncOperation> next = levels[0];
				levels.RemoveAt(0);
				bool additive = next.Key.StartsWith("+");
				string name = additive ? next.Key.Substring(1) : next.Key;
				if (!additive)
				{
					foreach (GameObject go in Objects.ToArray())
						if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
					Application.loadedLevelName = name;
					Time.levelLoadTime = Time.time;
				}
				Debug.Log("[engine] level loaded: " + name + (additive ? " (additive)" : ""));
				LevelLoaded?.Invoke(name, additive);
				next.Value.isDone = true;
				next.Value.progress = 1f;
			}
		}
	}
}
