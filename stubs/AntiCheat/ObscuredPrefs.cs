// Stand-in for the saved-settings store (CodeStage.AntiCheat ObscuredPrefs): typed values kept in memory,
// written to a file under Application.persistentDataPath by Save and read back on the next start. Nothing
// is obscured.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace CodeStage.AntiCheat.Common
{
	public static class PrefsFile
	{
		static string path => Path.Combine(Application.persistentDataPath, "prefs.json");

		public static Dictionary<string, string> Read() =>
			File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();

		public static void Write(Dictionary<string, string> values)
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(path, JsonSerializer.Serialize(values));
		}
	}
}

namespace CodeStage.AntiCheat.ObscuredTypes
{
	using CodeStage.AntiCheat.Common;

	public static class ObscuredPrefs
	{
		static Dictionary<string, string> data;
		static string dataPath;

		static Dictionary<string, string> values
		{
			get
			{
				// Changing persistentDataPath reloads from the new file and drops values not yet
				// saved.
				if (data == null || dataPath != Application.persistentDataPath) (data, dataPath) = (PrefsFile.Read(), Application.persistentDataPath);
				return data;
			}
		}

		// What was not saved is gone once the game quits; the next start reads the file.
		static ObscuredPrefs() { Application.quitting += () => data = null; }

		static T Get<T>(string key, T defaultValue, Func<string, T> parse) => values.TryGetValue(key, out string v) ? parse(v) : defaultValue;
		static void Set(string key, IFormattable value) => values[key] = value.ToString(null, CultureInfo.InvariantCulture);

		public static float GetFloat(string key, float defaultValue = 0) => Get(key, defaultValue, v => float.Parse(v, CultureInfo.InvariantCulture));
		public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue, int.Parse);
		public static uint GetUInt(string key, uint defaultValue = 0) => Get(key, defaultValue, uint.Parse);
		public static bool GetBool(string key, bool defaultValue = false) => Get(key, defaultValue, bool.Parse);
		public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue, v => v);
		public static byte[] GetByteArray(string key) => Get(key, new byte[0], Convert.FromBase64String);

		public static void SetFloat(string key, float value) => Set(key, value);
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetUInt(string key, uint value) => Set(key, value);
		public static void SetBool(string key, bool value) => values[key] = value.ToString();
		public static void SetString(string key, string value) => values[key] = value;
		public static void SetByteArray(string key, byte[] value) => values[key] = Convert.ToBase64String(value);

		public static void Save() => PrefsFile.Write(values);
		/// <summary>
		/// This clears only the in-memory values, and the file keeps them until the next Save; the
		/// real DeleteAll removes the stored prefs at once.
		/// </summary>
		public static void DeleteAll() => values.Clear();
		public static void DeleteKey(string key) => values.Remove(key);
	}
}
