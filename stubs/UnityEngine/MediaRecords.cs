// Stand-in for the game engine (UnityEngine): PlayerPrefs (in memory) and Debug (console lines kept for reading). Nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// Each key holds one value of one type; reading it as another type gives the default.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		static T Get<T>(string key, T defaultValue)
		{
			object value;
			if (values.TryGetValue(key, out value) && value is T)
				return (T)value;
			return defaultValue;
		}

		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static string GetString(string key) { return Get(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }

		public static void DeleteKey(string key) { values.Remove(key); }
		public static void DeleteAll() { values.Clear(); }
		public static void Save() { }
	}

	public static class Debug
	{
		// Every logged line: plain for Log, "LogWarning: " / "LogError: " before the others.
		public static readonly List<string> lines = new List<string>();

		static void Write(string line)
		{
			Console.WriteLine(line);
			lines.Add(line);
		}

		static string Text(object message)
		{
			return message == null ? "Null" : message.ToString();
		}

		public static void Log(object message) { Write(Text(message)); }
		public static void LogWarning(object message) { Write("LogWarning: " + Text(message)); }
		public static void LogError(object message) { Write("LogError: " + Text(message)); }

		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }

		internal static void Clear()
		{
			lines.Clear();
		}
	}
}
