// Stand-in for the Unity engine's platform services: Color, Mathf, Random, Debug, PlayerPrefs,
// Application, Screen, SleepTimeout, NetworkReachability, RuntimePlatform and Resources.
// Settings come from environment variables: UNITY_RANDOM_SEED, UNITY_LOG, UNITY_NETWORK,
// UNITY_PERSISTENT_DATA_PATH, UNITY_SCREEN_WIDTH, UNITY_SCREEN_HEIGHT.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public static Color black => new Color(0f, 0f, 0f, 1f);
		public static Color red => new Color(1f, 0f, 0f, 1f);
		public static Color white => new Color(1f, 1f, 1f, 1f);
	}

	public static class Mathf
	{
		public static int RoundToInt(float f) => (int)Math.Round(f);
	}

	public static class Random
	{
		static System.Random generator =
			int.TryParse(Environment.GetEnvironmentVariable("UNITY_RANDOM_SEED"), out int seed) ? new System.Random(seed) : new System.Random();

		public static void InitState(int seed) => generator = new System.Random(seed);

		// The maximum is excluded.
		public static int Range(int min, int max) => generator.Next(min, max);

		/// <summary>
		/// max is never returned here because NextDouble stays below 1; Unity's float Range can
		/// return max too.
		/// </summary>
		public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);

		/// <summary>
		/// Always below 1 here, while Unity's value can be exactly 1.
		/// </summary>
		public static float value => (float)generator.NextDouble();
	}

	// Writes to stderr only when UNITY_LOG=1.
	public static class Debug
	{
		public static void Log(object message) => Write(message);
		public static void LogWarning(object message) => Write(message);
		public static void LogError(object message) => Write(message);

		static void Write(object message)
		{
			if (Environment.GetEnvironmentVariable("UNITY_LOG") == "1")
				Console.Error.WriteLine(message);
		}
	}

	// Kept in PersistentData/PlayerPrefs.txt, one "key<TAB>int|float|string<TAB>value" line each,
	// written on every change and read again when persistentDataPath changes.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string loadedFrom;

		static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

		static Dictionary<string, object> Values
		{
			get
			{
				string path = FilePath;
				if (path != loadedFrom)
				{
					loadedFrom = path;
					values.Clear();
					if (File.Exists(path))
						foreach (string line in File.ReadAllLines(path))
						{
							string[] parts = line.Split('\t', 3);
							if (parts.Length < 3) continue;
							values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2], CultureInfo.InvariantCulture)
								: parts[1] == "float" ? float.Parse(parts[2], CultureInfo.InvariantCulture)
								: (object)parts[2];
						}
				}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0f) => Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;

		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);

		public static bool HasKey(string key) => Values.ContainsKey(key);

		public static void DeleteKey(string key)
		{
			Values.Remove(key);
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			Save();
		}

		public static void Save()
		{
			var lines = new List<string>();
			foreach (var pair in Values)
			{
				string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
				lines.Add(pair.Key + "\t" + type + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(FilePath, lines);
		}
	}

	public enum RuntimePlatform
	{
		OSXEditor,
		OSXPlayer,
		IPhonePlayer,
		Android
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		static NetworkReachability? reachability;

		/// <summary>
		/// Fixed to Android, unlike Unity, which reports the platform the player runs on; isEditor
		/// likewise stays false, where Unity gives true in the editor.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;

		public static bool isEditor => false;

		// Follows UNITY_NETWORK ("off" = NotReachable) until set; the setter is the stand-in's own,
		// used by the host's `network on|off` command.
		public static NetworkReachability internetReachability
		{
			get => reachability ?? (Environment.GetEnvironmentVariable("UNITY_NETWORK") == "off"
				? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork);
			set => reachability = value;
		}

		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(path))
					path = Path.Combine(Directory.GetCurrentDirectory(), "PersistentData");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		// Stand-in only: set by Quit, for the host to end.
		public static bool QuitRequested;

		/// <summary>
		/// Only prints the URL to standard output; Unity opens it in the device's browser or
		/// handler app.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			QuitRequested = true;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int width => int.TryParse(Environment.GetEnvironmentVariable("UNITY_SCREEN_WIDTH"), out int w) ? w : 1080;
		public static int height => int.TryParse(Environment.GetEnvironmentVariable("UNITY_SCREEN_HEIGHT"), out int h) ? h : 1920;
		public static int sleepTimeout { get; set; }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();

		// Stand-in only: the host registers what Load returns under a path.
		public static void Register(string path, Object obj) => registered[path] = obj;

		public static Object Load(string path) => registered.TryGetValue(path, out Object obj) ? obj : null;

		public static T Load<T>(string path) where T : Object => Load(path) as T;
	}
}
