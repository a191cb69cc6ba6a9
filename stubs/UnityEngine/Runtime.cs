// Stand-in for Unity's Time, Input, Debug, PlayerPrefs, Application and Screen. Time moves only with
// Engine.Step; Input is set by the host; settings come from environment variables.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static int frameCount { get; private set; }
		/// <summary>
		/// Read-only and equal to the frame time here; Unity's fixedDeltaTime is a settable physics
		/// step apart from the frame time.
		/// </summary>
		public static float fixedDeltaTime { get { return Engine.FrameTime; } }
		public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }
		internal static float levelLoadTime;

		internal static void Advance()
		{
			deltaTime = Engine.FrameTime * timeScale;
			time += deltaTime;
			frameCount++;
		}

		internal static void Reset()
		{
			time = deltaTime = levelLoadTime = 0f;
			frameCount = 0;
			timeScale = 1f;
		}
	}

	public enum KeyCode
	{
		None = 0, Escape = 27, Space = 32, Return = 13,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		KeypadMinus = 269, KeypadPlus = 270,
	}

	public static class Input
	{
		static HashSet<KeyCode> down = new HashSet<KeyCode>();

		/// <summary>The host presses a key; GetKeyDown sees it during the next frame.</summary>
		public static void PressKey(KeyCode key) { down.Add(key); }

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

		/// <summary>Fingers on the screen: the host touches for one frame.</summary>
		public static int touchCount { get; private set; }

		public static void Touch() { touchCount = 1; }

		internal static void EndFrame() { down.Clear(); touchCount = 0; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void LogException(Exception e) { Console.WriteLine("Exception: " + e); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> values;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		static Dictionary<string, JsonElement> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(FilePath)
						? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
						: new Dictionary<string, JsonElement>();
				return values;
			}
		}

		/// <summary>
		/// Each Set writes the file at once here; Unity keeps changes in memory until Save or quit.
		/// </summary>
		static void Set(string key, object value) { Values[key] = JsonSerializer.SerializeToElement(value); Save(); }

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number ? (int)e.GetDouble() : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
		}

		internal static void Forget() { values = null; }
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13,
	}

	public static class Application
	{
		/// <summary>The setting UNITY_PLATFORM names the platform (default Android, the game's own).</summary>
		public static RuntimePlatform platform
		{
			get
			{
				string s = Environment.GetEnvironmentVariable("UNITY_PLATFORM");
				return string.IsNullOrEmpty(s) ? RuntimePlatform.Android : (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), s);
			}
		}

		public static bool isEditor { get { return platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.WindowsEditor; } }

		/// <summary>
		/// Always true here; Unity gives false in the editor outside play mode.
		/// </summary>
		public static bool isPlaying { get { return true; } }

		/// <summary>The setting UNITY_DATA names the data folder (default a folder under the temp dir).</summary>
		public static string persistentDataPath
		{
			get
			{
				string s = Environment.GetEnvironmentVariable("UNITY_DATA");
				return string.IsNullOrEmpty(s) ? Path.Combine(Path.GetTempPath(), "unity-data") : s;
			}
		}

		/// <summary>
		/// Same folder as persistentDataPath here, unlike Unity's game data folder.
		/// </summary>
		public static string dataPath { get { return persistentDataPath; } }

		public static string loadedLevelName { get; internal set; } = string.Empty;

		public static int targetFrameRate = -1;

		public static void LoadLevel(string name) { Engine.LoadLevel(name, false); }
		public static AsyncOperation LoadLevelAsync(string name) { return Engine.LoadLevel(name, false); }
		public static void LoadLevelAdditive(string name) { Engine.LoadLevel(name, true); }
		public static AsyncOperation LoadLevelAdditiveAsync(string name) { return Engine.LoadLevel(name, true); }

		public static void Quit() { Debug.Log("[engine] quit"); Engine.QuitRequested = true; }

		/// <summary>
		/// Only logs here; Unity opens the address.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("[engine] open url: " + url); }
	}

	public static class Screen
	{
		/// <summary>
		/// Settable fixed numbers here; Unity reports the real screen size, read-only.
		/// </summary>
		public static int width = 640;
		public static int height = 960;
		public static int sleepTimeout;
	}
}
