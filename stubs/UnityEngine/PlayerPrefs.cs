// Stand-in for the Unity engine (UnityEngine): PlayerPrefs kept in a text file (path from PLAYERPREFS_PATH, default playerprefs.txt); no registry.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {
    /// <summary>
    /// Every SetInt, SetFloat, SetString and DeleteAll call rewrites the whole file at once, unlike
    /// Unity, which writes to disk only on Save or at quit. The values are read again whenever
    /// PLAYERPREFS_PATH names a different file from the one last loaded.
    /// </summary>
    public static class PlayerPrefs {
        static string loadedPath;
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        static string FilePath {
            get {
                string p = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH");
                return string.IsNullOrEmpty(p) ? "playerprefs.txt" : p;
            }
        }

        // One line a key: type letter, key, value, tab separated.
        static Dictionary<string, object> Values {
            get {
                if (FilePath == loadedPath) return values;
                loadedPath = FilePath;
                values.Clear();
                if (File.Exists(loadedPath))
                    foreach (string line in File.ReadAllLines(loadedPath)) {
                        string[] parts = line.Split('\t', 3);
                        if (parts.Length != 3) continue;
                        string key = parts[1], v = parts[2];
                        if (parts[0] == "i") values[key] = int.Parse(v, CultureInfo.InvariantCulture);
                        else if (parts[0] == "f") values[key] = float.Parse(v, CultureInfo.InvariantCulture);
                        else values[key] = v;
                    }
                return values;
            }
        }

        static void Save() {
            var lines = new List<string>();
            foreach (var pair in Values) {
                string type = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
                string v = pair.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                lines.Add(type + "\t" + pair.Key + "\t" + v);
            }
            File.WriteAllLines(loadedPath, lines);
        }

        public static int GetInt(string key, int defaultValue = 0) { return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static void SetInt(string key, int value) { Values[key] = value; Save(); }
        public static void SetFloat(string key, float value) { Values[key] = value; Save(); }
        public static void SetString(string key, string value) { Values[key] = value; Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
    }
}
