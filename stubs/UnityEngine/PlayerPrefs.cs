// Stand-in for Unity: PlayerPrefs, kept as key=value lines in a plain text file so that a saved game outlives the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class PlayerPrefs {
		static string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Cubot", "PlayerPrefs.txt");
		static Dictionary<string, string> prefs;

		public static string path {
			get => file;
			set { file = value; prefs = null; }
		}

		static Dictionary<string, string> Prefs => prefs ??= File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static int GetInt (string key) => Prefs.TryGetValue(key, out var value) ? int.Parse(value) : 0;
		public static void SetInt (string key, int value) => Prefs[key] = value.ToString();
		public static void SetString (string key, string value) => Prefs[key] = value;
		public static bool HasKey (string key) => Prefs.ContainsKey(key);
		public static void DeleteAll () => Prefs.Clear();

		/// <summary>
		/// Nothing reaches the file except through this call, whereas Unity also saves prefs when
		/// the application quits.
		/// </summary>
		public static void Save () {
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			File.WriteAllLines(file, Prefs.Select(p => p.Key + "=" + p.Value));
		}
	}
}
