// Stand-in for Unity's PlayerPrefs: a key/value store that the host loads from a file at start
// and writes back on quit, so a saved game survives a restart.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		class store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static store values = new store();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int default_value)
		{
			int value;
			return values.ints.TryGetValue(key, out value) ? value : default_value;
		}

		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string default_value)
		{
			string value;
			return values.strings.TryGetValue(key, out value) ? value : default_value;
		}

		public static void SetInt(string key, int value)
		{
			values.strings.Remove(key);
			values.ints[key] = value;
		}

		public static void SetString(string key, string value)
		{
			values.ints.Remove(key);
			// A null string is kept as an empty one.
			values.strings[key] = value ?? "";
		}

		public static bool HasKey(string key) { return values.ints.ContainsKey(key) || values.strings.ContainsKey(key); }

		public static void DeleteAll() { values = new store(); }

		/// <summary>Replaces the store with the file's keys; a missing file is an empty store.</summary>
		public static void load_file(string path)
		{
			values = File.Exists(path) ? JsonSerializer.Deserialize<store>(File.ReadAllText(path)) : new store();
		}

		public static void save_file(string path)
		{
			File.WriteAllText(path, JsonSerializer.Serialize(values, new JsonSerializerOptions { WriteIndented = true }));
		}
	}
}
