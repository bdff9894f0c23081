// Stand-in for PreviewLabs.PlayerPrefs: saved values in a dictionary that Flush writes to a file
// (PLAYERPREFS_FILE, or playerprefs.txt) and the next start reads back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values;
		private static string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

		public static string path
		{
			get { return file; }
			set { file = value; values = null; }
		}

		private static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					if (File.Exists(file))
					{
						foreach (string line in File.ReadAllLines(file))
						{
							string[] part = line.Split('\t');
							if (part[1] == "int") values[part[0]] = int.Parse(part[2], CultureInfo.InvariantCulture);
							else if (part[1] == "float") values[part[0]] = float.Parse(part[2], CultureInfo.InvariantCulture);
							else if (part[1] == "bool") values[part[0]] = bool.Parse(part[2]);
							else values[part[0]] = part[2];
						}
					}
				}
				return values;
			}
		}

		private static T Get<T>(string key, T defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
		public static bool GetBool(string key, bool defaultValue) { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static void SetBool(string key, bool value) { Values[key] = value; }

		public static void Flush()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> kv in Values)
			{
				string type = kv.Value is int ? "int" : kv.Value is float ? "float" : kv.Value is bool ? "bool" : "string";
				lines.Add(kv.Key + "\t" + type + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(file, lines);
		}
	}
}
